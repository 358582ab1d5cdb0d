using LanlaTec.Common.Tests;
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.Rules
{
    /// <summary>
    /// Тесты на Range
    /// </summary>
    [TestFixture]
    public class RangeRuleTests
    {

        #region Свойства

        /// <summary>
        /// Тестируемый объект
        /// </summary>
        public Range Rule { get; set; }

        #endregion

        #region Методы
        /// <summary>
        /// Инициализация тестового окружения
        /// </summary>
        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
        }

        /// <summary>
        /// Подготавливает объекты к тесту
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // A new rule for each test, because tests set the Min and Max flags and shared state
            // would leak between them.
            Rule = new Range();
        }

        /// <summary>
        /// Проверяет, AddRuleToElement должен выбросить Exception, если element == null
        /// </summary>
        [Test]
        public void AddRuleToElement_NullElement_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("element", () =>
            {
                // The expected parameter name must match the rule's null check on its only
                // argument.
                Rule.AddRuleToElement(null);
                return;
            });
        }

        /// <summary>
        /// Передается все корректно, задан только Min, в MinValue прокидывается Min, MaxValue не заполняется
        /// </summary>
        [Test]
        public void AddRuleToElement_MinValueSpecified_Sucess()
        {
            // The flag is set with the value. MaxSpecified stays false, so MaxValue must stay null
            // whatever Max holds.
            Rule.MinSpecified = true;
            Rule.Min = 10;

            MvcViewNumericBox element = new MvcViewNumericBox();

            Assert.DoesNotThrow(() =>
            {
                Rule.AddRuleToElement(element);
                return;
            });

            Assert.IsNotNull(element.MinValue);
            Assert.IsTrue(element.MinValue.HasValue);
            // NUnit compares numbers across types, so the int 10 equals the decimal MinValue.
            Assert.AreEqual(10, element.MinValue.Value);
            Assert.IsNull(element.MaxValue);
        }

        /// <summary>
        /// Передается все корректно, задан только Max, в MaxValue прокидывается Max, MinValue не заполняется
        /// </summary>
        [Test]
        public void AddRuleToElement_MaxValueSpecified_Sucess()
        {
            // Here MinSpecified stays false, so MinValue must stay null whatever Min holds.
            Rule.MaxSpecified = true;
            Rule.Max = 140;

            MvcViewNumericBox element = new MvcViewNumericBox();

            Assert.DoesNotThrow(() =>
            {
                Rule.AddRuleToElement(element);
                return;
            });

            Assert.IsNotNull(element.MaxValue);
            Assert.IsTrue(element.MaxValue.HasValue);
            Assert.AreEqual(140, element.MaxValue.Value);
            Assert.IsNull(element.MinValue);
        }
        #endregion
    }
}
