using System;
using LanlaTec.Common.Tests;
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.Rules
{
    /// <summary>
    /// Тесты на NumericRules
    /// </summary>
    [TestFixture]
    public class NumericRulesTests
    {

        #region Свойства

        /// <summary>
        /// Тестируемый объект
        /// </summary>
        public NumericRules Rule { get; set; }

        /// <summary>
        /// Настройки
        /// </summary>
        public TestSetUpDataSource SetUpDataSource { get; set; }

        #endregion

        #region Методы
        /// <summary>
        /// Инициализация тестового окружения
        /// </summary>
        [TestFixtureSetUp]

        public void TestFixtureSetUp()
        {
            // Runs once for the whole fixture, so every test shares this data source and must not
            // change it. The 4 and 2 differ so each test can tell which setting was copied.
            SetUpDataSource = new TestSetUpDataSource();
            SetUpDataSource.Document = DocumentsType.Invoice;
            SetUpDataSource.IntermediumDecimalPlaces.Value = 4;
            SetUpDataSource.TotalsDecimalPlaces.Value = 2;
        }

        /// <summary>
        /// Подготавливает объекты к тесту
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // A new rule for each test, because tests set DecimalType and a shared rule would
            // carry that setting into later tests.
            Rule = new NumericRules();
        }

        /// <summary>
        /// Проверяет, ApplyDecimalRulesToElement должен выбросить Exception, если element == null
        /// </summary>
        [Test]
        public void ApplyDecimalRulesToElement_NullElement_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("element", () =>
            {
                // Both arguments are null and the expected parameter name is "element", so element
                // must be checked before setUpDataSource.
                Rule.ApplyDecimalRulesToElement(null, null);
                return;
            });
        }

        /// <summary>
        /// Если SetUpDataSource равен null, ApplyDecimalRulesToElement должен выбросить ArgumentNullException
        /// </summary>
        [Test]
        public void ApplyDecimalRulesToElement_NullSetUpDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("setUpDataSource", () =>
            {
                // A non-null element gets past the first check, so the null setUpDataSource is the
                // one reported.
                Rule.ApplyDecimalRulesToElement(new MvcViewNumericBox(), null);
                return;
            });
        }

        /// <summary>
        /// Передается все корректно, для типа DecimalType == DecimalTypeEnum.None, DecimalDigits не будет заполнен в MvcViewNumericBoxBase
        /// </summary>
        [Test]
        public void ApplyDecimalRulesToElement_DecimalTypeNone_Sucess()
        {
            // DecimalType is left as it is after construction, so this test relies on that default
            // putting nothing into DecimalDigits.
            MvcViewNumericBox element = new MvcViewNumericBox();

            Assert.DoesNotThrow(() =>
            {
                Rule.ApplyDecimalRulesToElement(element, SetUpDataSource);
                return;
            });

            Assert.IsNull(element.DecimalDigits);
        }

        /// <summary>
        /// Передается все корректно, для DecimalType == DecimalTypeEnum.Intermedium, в DecimalDigits прокидывается из SetUpDataSource.IntermediumDecimalPlaces
        /// </summary>
        [Test]
        public void ApplyDecimalRulesToElement_DecimalTypeIntermediumDecimals_Sucess()
        {
            Rule.DecimalType = DecimalTypeEnum.Intermedium;

            MvcViewNumericBox element = new MvcViewNumericBox();

            Assert.DoesNotThrow(() =>
            {
                Rule.ApplyDecimalRulesToElement(element, SetUpDataSource);
                return;
            });

            Assert.IsNotNull(element.DecimalDigits);
            Assert.IsTrue(element.DecimalDigits.HasValue);
            // 4 is IntermediumDecimalPlaces from the fixture setup.
            Assert.AreEqual(4, element.DecimalDigits.Value);
        }

        /// <summary>
        /// Передается все корректно, для DecimalType == DecimalTypeEnum.Total, в DecimalDigits прокидывается из SetUpDataSource.TotalsDecimalPlaces
        /// </summary>
        [Test]
        public void ApplyDecimalRulesToElement_DecimalTypeTotalDecimals_Sucess()
        {
            Rule.DecimalType = DecimalTypeEnum.Total;

            MvcViewNumericBox element = new MvcViewNumericBox();

            Assert.DoesNotThrow(() =>
            {
                Rule.ApplyDecimalRulesToElement(element, SetUpDataSource);
                return;
            });

            Assert.IsNotNull(element.DecimalDigits);
            Assert.IsTrue(element.DecimalDigits.HasValue);
            // 2 is TotalsDecimalPlaces from the fixture setup. With the value 4 it would mean the
            // intermediate setting was used.
            Assert.AreEqual(2, element.DecimalDigits.Value);
        }
        #endregion
    }
}
