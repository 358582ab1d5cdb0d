/*
 * NUnit tests for NumberBaseType. The first group parses a raw string node into a decimal value
 * node. The second builds numeric-box view elements, both unbound and binded, from a business item
 * line model. Fixture setup creates one controller and one setup data source with both save flags
 * on, and every test shares them. Per-test setup resets the user context to en-GB and creates a
 * fresh NumberBaseType, so a test that changes culture, Name, Range or NumericRules cannot affect
 * the next one. CreateBusinessItemLineModel seeds a single value keyed "TestKey", and the tests
 * that use it set Name to the same key.
 */
using System;
using System.Text;
using LanlaTec.Common.Tests;
using AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.STS;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Triggers;
using Fenlalio.Practices.Mvc.Tests;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
    [TestFixture]
    public class NumberBaseTypeTests
    {
        #region Properties

        public MVCControllerBase Ctrl { get; set; }
        public NumberBaseType NumberProperty { get; set; }

        /// <summary>
        /// Created once per fixture, so the save flags set in fixture setup stay on for every test
        /// that uses it. The CreateMVCViewNumericBox tests build their own fresh instance instead.
        /// </summary>
        public TestSetUpDataSource SetUpDataSource { get; set; }

        #endregion

        #region Set Up

        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
            // A single controller is shared by all tests. The Success tests check that it is
            // handed through to the created elements.
            Ctrl = new TestController();
            SetUpDataSource = new TestSetUpDataSource();
            // Both save flags are switched on. In PropertyTypeBaseTests, a fresh
            // TestSetUpDataSource without these flags makes AddUpdateViewModelTrigger add no
            // OnChange trigger.
            SetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
            SetUpDataSource.SaveBusinessItemLineValues.Value = true;
        }

        [SetUp]
        public void TestSetUp()
        {
            // Runs before each test. The culture is therefore back to en-GB even after the de-DE
            // test has changed it.
            UserContext.CurrentUserContext = new UserContext("127.0.0.1", "UnitTests", "UnitTests", "UnitTests");
            UserContext.CurrentUserContext.CultureCode = "en-GB";
            // A new instance per test, so a Name, Range or NumericRules set by an earlier test
            // never leaks in.
            NumberProperty = new NumberBaseType();
        }

        #endregion

        #region CreatePropertyValueNode

        [Test]
        public void CreatePropertyValueNode_NullRawDataSourceNode_ThrowsArgumentNullException()
        {
            // A null raw node must fail at once with ArgumentNullException naming
            // "rawDataSourceNode".
            ExceptionAssert.AssertNullArgumentException("rawDataSourceNode",
                () => NumberProperty.CreatePropertyValueNode(null, Ctrl.CurrentUserContext));
        }

        [Test]
        public void CreatePropertyValueNode_EmptyRawDataSourceNode_ReturnsEmptyDecimalValueNode()
        {
            // A StringValueNode with no value must still produce a non-null result with HasValue
            // false, not null.
            var emptyRawValueNode = new StringValueNode();
            var result = NumberProperty.CreatePropertyValueNode(emptyRawValueNode, Ctrl.CurrentUserContext);

            Assert.IsNotNull(result);
            Assert.IsFalse(result.HasValue);
        }

        [Test]
        public void
            CreatePropertyValueNode_FilledRawDataSourceNode_InvalidDecimalValue_ReturnsEmptyDecimalValueNode()
        {
            // An unparsable string is also expected to give an empty node rather than an
            // exception.
            var invalidDecimalValueNode = new StringValueNode("dummyData");
            var result = NumberProperty.CreatePropertyValueNode(invalidDecimalValueNode, Ctrl.CurrentUserContext);

            Assert.IsNotNull(result);
            Assert.IsFalse(result.HasValue);
        }

        [Test]
        public void CreatePropertyValueNode_FilledRawDataSourceNode_ValidDecimalValue()
        {
            // The raw text "666" must come back as the decimal 666.
            const int expectedValue = 666;
            var validDecimalValueNode = new StringValueNode("666");
            var result = NumberProperty.CreatePropertyValueNode(validDecimalValueNode, Ctrl.CurrentUserContext);

            Assert.IsNotNull(result);
            Assert.IsTrue(result.HasValue);
            Assert.AreEqual(new decimal(expectedValue), result.Value.Value);
        }

        [Test]
        public void CreatePropertyValueNode_ValidDecimalValue_ReadInUserCulture()
        {
            // de-DE uses the comma as its decimal separator, so "1,5" must read as 1.5. The test
            // expects the culture set here to reach the parse through Ctrl.CurrentUserContext.
            UserContext.CurrentUserContext.CultureCode = "de-DE";
            var result = NumberProperty.CreatePropertyValueNode(new StringValueNode("1,5"), Ctrl.CurrentUserContext);

            Assert.AreEqual(1.5m, result.Value.Value);
        }

        /// <summary>
        /// Seed model used by the view element tests: Identifier "DummyIdentifier", one value node
        /// with Key "TestKey" and Value "666", and QuestionOwner BusinessItem. Its Identifier
        /// together with the property Name gives the expected element Id.
        /// </summary>
        public BusinessItemLineModel CreateBusinessItemLineModel()
        {
            var decimalValueModel = new BusinessItemLineValueModel
            {
                Key = {Value = "TestKey"},
                Value = {Value = "666"}
            };
            var decimalValueNode = new BusinessItemLineValueModelValueNode(decimalValueModel);

            var model = new BusinessItemLineModel
            {
                Identifier = {Value = "DummyIdentifier"},
                Values = {Value = new NodeBase<BusinessItemLineValueModelValueNode>()}
            };
            model.Values.Value.AddChildNode(decimalValueNode);
            model.QuestionOwner.Value = BusinessItemPimTypeDataContract.BusinessItem;
            return model;
        }

        #endregion

        #region CreatePropertyViewElement

        [Test]
        public void CreatePropertyViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            // With every argument null, the reported name is "dataSource", so dataSource is
            // checked before ctrl.
            ExceptionAssert.AssertNullArgumentException("dataSource",
                () => NumberProperty.CreatePropertyViewElement(null, null, null));
        }

        [Test]
        public void CreatePropertyViewElement_NullController_ThrowsArgumentNullException()
        {
            var model = new BusinessItemLineModel();
            // Here setUpDataSource is also null, yet "ctrl" is reported, so the ctrl check comes
            // before any check on setUpDataSource.
            ExceptionAssert.AssertNullArgumentException("ctrl",
                () => NumberProperty.CreatePropertyViewElement(model, null, null));
        }

        [Test]
        public void CreatePropertyViewElement_Sucess()
        {
            NumberProperty.Name = "TestKey";
            var dataSource = CreateBusinessItemLineModel();
            var result = NumberProperty.CreatePropertyViewElement(dataSource, SetUpDataSource, Ctrl);

            Assert.IsNotNull(result);
            Assert.IsTrue(result is MvcViewNumericBoxBase);
            var castedResult = result as MvcViewNumericBoxBase;
            Assert.IsNotNull(castedResult.Value);
            Assert.IsNotNull(castedResult.OnChange);
            Assert.IsNotEmpty(castedResult.OnChange);
            // Exactly one OnChange trigger is expected, not one per flag.
            Assert.AreEqual(1, castedResult.OnChange.Count);

            // The unbound path sets AvoidValueBinding to true. The binded path, checked in
            // PropertyTypeBaseAsserts, expects false.
            Assert.IsTrue(castedResult.AvoidValueBinding.Value.Value);
        }

        #endregion

        #region CreateMVCViewTextBox

        [Test]
        public void CreateMVCViewNumericBox_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource",
                () => NumberProperty.CreateMVCViewNumericBox(null, null, null));
        }

        [Test]
        public void CreateMVCViewNumericBox_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();
            ExceptionAssert.AssertNullArgumentException("ctrl",
                () => NumberProperty.CreateMVCViewNumericBox(dataSource, null, null));
        }

        [Test]
        public void CreateMVCViewNumericBox_Sucess()
        {
            NumberProperty.Name = "TestKey";
            var dataSource = CreateBusinessItemLineModel();
            // A fresh data source with its flags not set. This test checks only controller, Id,
            // Name and ContextVarId, not triggers.
            var setUpDataSource = new TestSetUpDataSource();
            var result = NumberProperty.CreateMVCViewNumericBox(dataSource, setUpDataSource, Ctrl);

            Assert.IsNotNull(result);
            Assert.IsNotNull(result.Controller);
            Assert.AreSame(Ctrl, result.Controller);
            // Id and Name join Identifier and Name with an underscore: "DummyIdentifier" + "_" +
            // "TestKey".
            Assert.AreEqual("DummyIdentifier_TestKey", result.Id);
            Assert.AreEqual("DummyIdentifier_TestKey", result.Name);

            Assert.IsNotNullOrEmpty(result.ContextVarId);
            // ContextVarId is the bare property Name, without the identifier prefix.
            Assert.AreEqual("TestKey", result.ContextVarId);
        }

        [Test]
        public void CreateMVCViewNumericBox_RangeAndNumericRules_AppliedToElement()
        {
            NumberProperty.Name = "TestKey";
            // Min and Max apply only with their Specified flags set to true.
            NumberProperty.Range = new Range { Min = 1, MinSpecified = true, Max = 1000, MaxSpecified = true };
            // DecimalType Total is expected to take DecimalDigits from TotalsDecimalPlaces, which
            // is 3 here.
            NumberProperty.NumericRules = new NumericRules { DecimalType = DecimalTypeEnum.Total };
            var setUpDataSource = new TestSetUpDataSource();
            setUpDataSource.TotalsDecimalPlaces.Value = 3;

            var result = NumberProperty.CreateMVCViewNumericBox(CreateBusinessItemLineModel(), setUpDataSource, Ctrl);

            Assert.AreEqual(1, result.MinValue);
            Assert.AreEqual(1000, result.MaxValue);
            Assert.AreEqual(3, result.DecimalDigits);

            StringBuilder stringBuilder;
            // Renders the element into a StringBuilder. In HTML, step="any" lifts the step
            // constraint, so the number input accepts fractions such as 1.5.
            result.Render(TestsHelper.CreateHtmlTextWriter(out stringBuilder));
            StringAssert.Contains("step=\"any\"", stringBuilder.ToString());
        }

        #endregion

        #region CreatePropertyBindedViewElement

        [Test]
        public void CreatePropertyBindedViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource",
                () => NumberProperty.CreatePropertyBindedViewElement(null, null, null));
        }

        [Test]
        public void CreatePropertyBindedViewElement_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();
            ExceptionAssert.AssertNullArgumentException("ctrl",
                () => NumberProperty.CreatePropertyBindedViewElement(dataSource, null, null));
        }

        [Test]
        public void CreatePropertyBindedViewElement_Sucess()
        {
            NumberProperty.Name = "TestKey";
            var dataSource = CreateBusinessItemLineModel();
            var result = NumberProperty.CreatePropertyBindedViewElement(dataSource, SetUpDataSource, Ctrl);

            // The shared assert checks binding, ValueNode and a ContextVarId equal to Name
            // ("TestKey").
            PropertyTypeBaseAsserts.AssertCreatedPropertyBindedViewElement(result, "TestKey");
        }
        #endregion
    }
}
