// Stand-in for LanlaTec's NUnit assertions on thrown exceptions.
using System;
using NUnit.Framework;

namespace LanlaTec.Common.Tests
{
    /// <summary>
    /// Проверки выбрасываемых исключений
    /// </summary>
    public static class ExceptionAssert
    {
        /// <summary>
        /// Проверяет, что действие выбрасывает ArgumentNullException для параметра paramName
        /// </summary>
        public static void AssertNullArgumentException(string paramName, Action action)
        {
            ArgumentNullException exception = Assert.Throws<ArgumentNullException>(delegate { action(); });
            Assert.AreEqual(paramName, exception.ParamName);
        }

        /// <summary>
        /// Проверяет, что действие выбрасывает NullReferenceException, называющее name
        /// </summary>
        public static void AssertNullReferenceException(string name, Action action)
        {
            NullReferenceException exception = Assert.Throws<NullReferenceException>(delegate { action(); });
            StringAssert.Contains(name, exception.Message);
        }
    }
}
