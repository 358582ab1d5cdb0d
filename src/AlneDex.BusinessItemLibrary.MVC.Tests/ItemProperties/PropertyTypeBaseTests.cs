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
            TestSetUpDataSource.SaveBusinessItemLineValues.Value = true;
            TestSetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
        }

        [SetUp]
        public void SetUp()
        {
            Property = new PropertyTypeBase();
        }

        #endregion

        #region Seed Data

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
            new BusinessItemLineModel();
        }

        [Test]
        public void AddUpdateViewModelTrigger_NullElement_ThrowsArgumentNullException()
        {
            new BusinessItemLineModel();
        }

        [Test]
        public void AddUpdateViewModelTrigger_Sucess()
        {
            var element = new MVCViewTextBox((string) null) {Controller = Ctrl};
            CreateBusinessItemLineModel();

            Assert.IsNotNull(element.OnChange);
            Assert.IsNotEmpty(element.OnChange);
            Assert.AreEqual(1, element.OnChange.Count);
        }

        #endregion

        #region CreateUpdateViewModelTrigger

        [Test]
        public void CreateUpdateViewModelTrigger_NullPropertyType_ThrowsArgumentNullException()
        {
        }

        [Test]
        public void CreateUpdateViewModelTrigger_EmptyPropertyType_ThrowsEmptyStringArgumentException()
        {
        }

        [Test]
        public void CreateUpdateViewModelTrigger_NullDataSource_ThrowsArgumentNullException()
        {
        }

        [Test]
        public void CreateUpdateViewModelTrigger_Sucess()
        {
            CreateBusinessItemLineModel();
        }

        #endregion
    }
}
