/*
 * Tests DateType with NUnit: turning a raw string node into a date value node, and building
 * date-box view elements for a business item line. One test controller is created for the whole
 * fixture. Each test gets a fresh DateType and a setup data source with both save flags on, so a
 * Name set in one test does not carry into another. The success tests share
 * CreateBusinessItemLineModel, whose identifier and value key are used to build the expected
 * element ids. The all-null tests expect dataSource to be reported before ctrl.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using LanlaTec.Common.Tests;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
    [TestFixture]
    public class DateTypeTests
    {
        /// <summary>
        /// Created once in TestFixtureSetUp and never reset, so every test shares it, both as the
        /// controller argument and for its CurrentUserContext.
        /// </summary>
        public MVCControllerBase Ctrl { get; set; }

        public DateType DateProperty { get; set; }

        public TestSetUpDataSource SetUpDataSource { get; set; }

        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
            Ctrl = new TestController();
        }

        [SetUp]
        public void TestSetUp()
        {
            // Recreated per test because the success tests assign Name, and Name feeds the
            // generated element ids.
            DateProperty = new DateType();
            SetUpDataSource = new TestSetUpDataSource();
            // Both save flags are switched on before every test, so
            // CreatePropertyViewElement_Sucess runs with them set when it expects one change
            // handler.
            SetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
            SetUpDataSource.SaveBusinessItemLineValues.Value = true;
        }

        public BusinessItemLineModel CreateBusinessItemLineModel()
        {
            var lineBusinessItemValue = new BusinessItemLineValueModel();
            // Matches the Name the success tests give DateProperty.
            lineBusinessItemValue.Key.Value = "TestKey";
            // The tests only assert that a value is present, not which day or month this string is
            // read as.
            lineBusinessItemValue.Value.Value = "01/11/2012";

            var lineBusinessItemValueModelValueNode = new BusinessItemLineValueModelValueNode(lineBusinessItemValue);

            var businessItemLine = new BusinessItemLineModel();
            businessItemLine.Identifier.Value = "DummyIdentifier";
            // Values starts as an empty node tree and gets the single value node on the next line.
            businessItemLine.Values.Value = new NodeBase<BusinessItemLineValueModelValueNode>();
            businessItemLine.Values.Value.AddChildNode(lineBusinessItemValueModelValueNode);

            businessItemLine.QuestionOwner.Value = (BusinessItemPimTypeDataContract)24;

            return businessItemLine;
        }

        [Test]
        public void CreatePropertyValueNode_NullRawDataSourceNode_ThrowsArgumentNullException()
        {
            // The string names the parameter that is expected to be reported as null.
            ExceptionAssert.AssertNullArgumentException("rawDataSourceNode", () =>
            {
                DateProperty.CreatePropertyValueNode(null, Ctrl.CurrentUserContext);
            });
        }

        [Test]
        public void CreatePropertyValueNode_EmptyRawDataSourceNode_Sucess()
        {
            // An empty StringValueNode must still produce a node, one with HasValue false, rather
            // than null or an exception.
            var stringValueNode = new StringValueNode();
            var dateTimeValueNode = DateProperty.CreatePropertyValueNode(stringValueNode, Ctrl.CurrentUserContext);

            Assert.IsNotNull(dateTimeValueNode);
            Assert.IsFalse(dateTimeValueNode.HasValue);
        }

        [Test]
        public void CreatePropertyValueNode_FilledRawDataSourceNode_Sucess()
        {
            var stringValueNode = new StringValueNode("01/11/2012");
            var dateTimeValueNode = DateProperty.CreatePropertyValueNode(stringValueNode, Ctrl.CurrentUserContext);

            Assert.IsNotNull(dateTimeValueNode);
            Assert.IsTrue(dateTimeValueNode.HasValue);
        }

        [Test]
        public void CreatePropertyViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource", () =>
            {
                DateProperty.CreatePropertyViewElement(null, null, null);
            });
        }

        [Test]
        public void CreatePropertyViewElement_NullController_ThrowsArgumentNullException()
        {
            var model = new BusinessItemLineModel();

            ExceptionAssert.AssertNullArgumentException("ctrl", () =>
            {
                // Only the controller is null here, so this reaches the ctrl check after
                // dataSource has passed.
                DateProperty.CreatePropertyViewElement(model, null, null);
            });
        }

        [Test]
        public void CreatePropertyViewElement_Sucess()
        {
            DateProperty.Name = "TestKey";
            var model = CreateBusinessItemLineModel();

            var result = DateProperty.CreatePropertyViewElement(model, SetUpDataSource, Ctrl);

            Assert.IsNotNull(result);
            Assert.IsTrue(result is MVCViewDateBox);

            var mvcResult = result as MVCViewDateBox;

            Assert.IsNotNull(mvcResult.Value);
            Assert.IsTrue(mvcResult.Value.HasValue);

            Assert.IsNotNull(mvcResult.OnChange);
            Assert.IsNotEmpty(mvcResult.OnChange);

            // Exactly one change handler is expected, and AvoidValueBinding must be set to true.
            Assert.AreEqual(1, mvcResult.OnChange.Count);
            Assert.IsTrue(mvcResult.AvoidValueBinding.Value.Value);
        }

        [Test]
        public void CreateMVCViewDateBox_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource", () =>
            {
                DateProperty.CreateMVCViewDateBox(null, null, null);
            });
        }

        [Test]
        public void CreateMVCViewDateBox_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();

            ExceptionAssert.AssertNullArgumentException("ctrl", () =>
            {
                DateProperty.CreateMVCViewDateBox(dataSource, null, null);
            });
        }

        [Test]
        public void CreateMVCViewDateBox_Sucess()
        {
            DateProperty.Name = "TestKey";
            var model = CreateBusinessItemLineModel();

            // Null is passed as the setup data source, and the call is still expected to succeed;
            // the ids come from the model and Name.
            var result = DateProperty.CreateMVCViewDateBox(model, null, Ctrl);

            Assert.IsNotNull(result);
            Assert.IsNotNull(result.Controller);
            Assert.AreSame(Ctrl, result.Controller);
            // Id and Name join the line Identifier and the property Name with an underscore, so
            // DummyIdentifier and TestKey give DummyIdentifier_TestKey, while ContextVarId is the
            // bare Name.
            Assert.AreEqual("DummyIdentifier_TestKey", result.Id);
            Assert.AreEqual("DummyIdentifier_TestKey", result.Name);
            Assert.IsNotNullOrEmpty(result.ContextVarId);
            Assert.AreEqual("TestKey", result.ContextVarId);
        }

        [Test]
        public void CreatePropertyBindedViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource", () =>
            {
                DateProperty.CreatePropertyBindedViewElement(null, null, null);
            });
        }

        [Test]
        public void CreatePropertyBindedViewElement_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();

            ExceptionAssert.AssertNullArgumentException("ctrl", () =>
            {
                DateProperty.CreatePropertyBindedViewElement(dataSource, null, null);
            });
        }

        [Test]
        public void CreatePropertyBindedViewElement_Sucess()
        {
            DateProperty.Name = "TestKey";
            var model = CreateBusinessItemLineModel();

            var result = DateProperty.CreatePropertyBindedViewElement(model, SetUpDataSource, Ctrl);

            // The detailed checks of the bound element are left to the shared
            // PropertyTypeBaseAsserts helper, with TestKey as the expected name.
            PropertyTypeBaseAsserts.AssertCreatedPropertyBindedViewElement(result, "TestKey");
        }
    }
}
