/*
 * NUnit tests for the PropertyTypeBase trigger helpers. AddUpdateViewModelTrigger is expected to
 * attach one OnChange trigger only when the setup data source has its save flags on.
 * CreateUpdateViewModelTrigger builds an "UpdateViewModel" action whose arguments come from the
 * model's Identifier, the propertyType string and QuestionOwner. Fixture setup creates a shared
 * controller and a flag-on data source, and each test gets a fresh PropertyTypeBase. The seed
 * model holds one value keyed "TestKey" so that it matches the Name the tests set.
 */
using System;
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

namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
    [TestFixture]
    public class PropertyTypeBaseTests
    {
        #region Properties

        public PropertyTypeBase Property { get; set; }
        public MVCControllerBase Ctrl { get; set; }
        public TestSetUpDataSource TestSetUpDataSource { get; set; }

        #endregion

        #region Fixture And Test Set Up

        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
            Ctrl = new TestController();
            TestSetUpDataSource = new TestSetUpDataSource();
            // The flags are on for the shared instance. The ValuesNotSaved test passes a new
            // instance to cover the case where they are off.
            TestSetUpDataSource.SaveBusinessItemLineValues.Value = true;
            TestSetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
        }

        [SetUp]
        public void SetUp()
        {
            // A new instance per test, so a Name set by one test does not carry into another.
            Property = new PropertyTypeBase();
        }

        #endregion

        #region Seed Data

        /// <summary>
        /// Identifier "DummyIdentifier" and QuestionOwner BusinessItem are the values the Success
        /// test expects to see as trigger arguments.
        /// </summary>
        public BusinessItemLineModel CreateBusinessItemLineModel()
        {
            var keyValueModel = new BusinessItemLineValueModel
            {
                Key = {Value = "TestKey"},
                Value = {Value = "true"}
            };
            var keyValueNode = new BusinessItemLineValueModelValueNode(keyValueModel);

            var model = new BusinessItemLineModel
            {
                Identifier = {Value = "DummyIdentifier"},
                Values = {Value = new NodeBase<BusinessItemLineValueModelValueNode>()}
            };
            model.Values.Value.AddChildNode(keyValueNode);
            model.QuestionOwner.Value = BusinessItemPimTypeDataContract.BusinessItem;
            return model;
        }

        #endregion

        #region AddUpdateViewModelTrigger

        [Test]
        public void AddUpdateViewModelTrigger_NullSetUpDataSource_ThrowsArgumentNullException()
        {
            // Element and data source are valid here, so the only failing argument reported is
            // "setUpDataSource".
            ExceptionAssert.AssertNullArgumentException("setUpDataSource",
                () => Property.AddUpdateViewModelTrigger(new MVCViewTextBox(), new BusinessItemLineModel(), null));
        }

        [Test]
        public void AddUpdateViewModelTrigger_NullElement_ThrowsArgumentNullException()
        {
            // A null element is reported as "element" even when the data source and setup are
            // valid.
            ExceptionAssert.AssertNullArgumentException("element",
                () => Property.AddUpdateViewModelTrigger(null, new BusinessItemLineModel(), TestSetUpDataSource));
        }

        [Test]
        public void AddUpdateViewModelTrigger_Sucess()
        {
            // The cast makes the null argument pick the string-parameter constructor overload.
            var element = new MVCViewTextBox((string) null) {Controller = Ctrl};
            Property.Name = "TestKey";
            Property.AddUpdateViewModelTrigger(element, CreateBusinessItemLineModel(), TestSetUpDataSource);

            Assert.IsNotNull(element.OnChange);
            Assert.IsNotEmpty(element.OnChange);
            // A single trigger is expected for the one element.
            Assert.AreEqual(1, element.OnChange.Count);
        }

        [Test]
        public void AddUpdateViewModelTrigger_ValuesNotSaved_NoTrigger()
        {
            var element = new MVCViewTextBox((string) null) {Controller = Ctrl};
            Property.Name = "TestKey";
            // A new TestSetUpDataSource leaves both save flags unset. OnChange must then be empty,
            // but it must still exist, since IsEmpty needs a collection.
            Property.AddUpdateViewModelTrigger(element, CreateBusinessItemLineModel(), new TestSetUpDataSource());

            Assert.IsEmpty(element.OnChange);
        }

        #endregion

        #region CreateUpdateViewModelTrigger

        [Test]
        public void CreateUpdateViewModelTrigger_NullPropertyType_ThrowsArgumentNullException()
        {
            // Null and empty are separate cases. Null must give ArgumentNullException.
            ExceptionAssert.AssertNullArgumentException("propertyType",
                () => Property.CreateUpdateViewModelTrigger(null, CreateBusinessItemLineModel()));
        }

        [Test]
        public void CreateUpdateViewModelTrigger_EmptyPropertyType_ThrowsEmptyStringArgumentException()
        {
            // Assert.Throws matches the exact type, so an ArgumentNullException, a subclass, would
            // fail this test. Empty must raise plain ArgumentException with ParamName
            // "propertyType".
            var exception = Assert.Throws<ArgumentException>(
                () => Property.CreateUpdateViewModelTrigger(string.Empty, CreateBusinessItemLineModel()));
            Assert.AreEqual("propertyType", exception.ParamName);
        }

        [Test]
        public void CreateUpdateViewModelTrigger_NullDataSource_ThrowsArgumentNullException()
        {
            // A valid propertyType with a null model reports "dataSource".
            ExceptionAssert.AssertNullArgumentException("dataSource",
                () => Property.CreateUpdateViewModelTrigger("TestKey", null));
        }

        [Test]
        public void CreateUpdateViewModelTrigger_Sucess()
        {
            var trigger = Property.CreateUpdateViewModelTrigger("TestKey", CreateBusinessItemLineModel());

            Assert.AreEqual("UpdateViewModel", trigger.ActionName);
            // Each argument maps from one source: identifier comes from Identifier.Value and
            // propertyType from the string passed in.
            Assert.AreEqual("DummyIdentifier", trigger.Arguments["identifier"]);
            Assert.AreEqual("TestKey", trigger.Arguments["propertyType"]);
            // questionOwner is the enum member name, so BusinessItem becomes "BusinessItem".
            Assert.AreEqual("BusinessItem", trigger.Arguments["questionOwner"]);
        }

        [Test]
        public void CreateUpdateViewModelTrigger_QuoteInIdentifier_ScriptKeepsIdentifier()
        {
            var dataSource = CreateBusinessItemLineModel();
            // A single quote inside the identifier is the case that would end a single-quoted
            // script literal early.
            dataSource.Identifier.Value = "Dummy'Identifier";
            var trigger = Property.CreateUpdateViewModelTrigger("TestKey", dataSource);

            StringAssert.Contains("{identifier: 'Dummy\\u0027Identifier', ", trigger.ToString());
        }

        #endregion
    }
}
