/*
 * NUnit tests for TextType that check three things: CreatePropertyValueNode hands back the raw
 * node it was given, each view-element factory rejects a null data source or controller by
 * parameter name, and a line built by the helper yields a text box filled from the value whose key
 * matches the property name. The fixture setup creates one controller and one data source, and
 * every test shares them. SetUp gives each test a fresh TextProperty, so a Name set in one test is
 * not seen by the next. The value-node tests build their own TextType instead.
 */
using System;
using System.Linq;

using NUnit.Framework;

using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;

using LanlaTec.Common.Tests;
using Fenlalio.CommonLibrary.MvcLib.Controllers;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
    [TestFixture]
    public class TextTypeTests
    {
        /// <summary>
        /// Replaced before every test by SetUp, so tests may change Name freely.
        /// </summary>
        public TextType TextProperty { get; set; }

        public MVCControllerBase Ctrl { get; set; }

        public TestSetUpDataSource SetUpDataSource { get; set; }

        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
            this.Ctrl = new TestController();
            this.SetUpDataSource = new TestSetUpDataSource();

            // Both save flags are set once for the whole fixture and are never reset between
            // tests.
            this.SetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
            this.SetUpDataSource.SaveBusinessItemLineValues.Value = true;
        }

        [SetUp]
        public void SetUp()
        {
            this.TextProperty = new TextType();
        }

        [Test]
        public void CreatePropertyValueNode_NullRawDataSourceNode_ThrowsArgumentNullException()
        {
            var uut = new TextType();

            // The expected parameter name must match exactly, so renaming the parameter in
            // TextType breaks this test.
            ExceptionAssert.AssertNullArgumentException("rawDataSourceNode", delegate { uut.CreatePropertyValueNode(null, this.Ctrl.CurrentUserContext); });
        }

        [Test]
        public void CreatePropertyValueNode_EmptyRawDataSourceNode_SameValueNode()
        {
            var uut = new TextType();
            var rawDataSource = new StringValueNode();

            var valueNode = uut.CreatePropertyValueNode(rawDataSource, this.Ctrl.CurrentUserContext);

            Assert.IsNotNull(valueNode);
            Assert.IsFalse(valueNode.HasValue);

            // AreSame checks reference identity, so TextType must return the given node itself,
            // not a wrapper or copy, even when it holds no value.
            Assert.AreSame(rawDataSource, valueNode);
        }

        [Test]
        public void CreatePropertyValueNode_FilledRawDataSourceNode_SameValueNode()
        {
            var uut = new TextType();
            var rawDataSource = new StringValueNode("Dummy Data");

            var valueNode = uut.CreatePropertyValueNode(rawDataSource, this.Ctrl.CurrentUserContext);

            Assert.IsNotNull(valueNode);
            Assert.IsTrue(valueNode.HasValue);

            Assert.AreSame(rawDataSource, valueNode);
        }

        /// <summary>
        /// Builds a line with identifier "DummyIdentifier" and one value whose key is "TestKey" and
        /// whose value is "666". Tests set TextProperty.Name to "TestKey" to match it or to
        /// "OtherKey" to miss it. This is a plain helper, not a test, because it has no Test
        /// attribute.
        /// </summary>
        public BusinessItemLineModel CreateBusinessItemLineModel()
        {
            var itemValue = new BusinessItemLineValueModel();
            itemValue.Key.Value = "TestKey";
            itemValue.Value.Value = "666";

            var itemValueNode = new BusinessItemLineValueModelValueNode(itemValue);

            var itemLine = new BusinessItemLineModel();
            itemLine.Identifier.Value = "DummyIdentifier";
            itemLine.Values.Value = new NodeBase<BusinessItemLineValueModelValueNode>();
            itemLine.Values.Value.AddChildNode(itemValueNode);

            itemLine.QuestionOwner.Value = BusinessItemPimTypeDataContract.Buyer;

            return itemLine;
        }

        [Test]
        public void CreatePropertyViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            // All three arguments are null, and the expected name is dataSource, so the data
            // source is checked first.
            ExceptionAssert.AssertNullArgumentException("dataSource", delegate { this.TextProperty.CreatePropertyViewElement(null, null, null); });
        }

        [Test]
        public void CreatePropertyViewElement_NullController_ThrowsArgumentNullException()
        {
            var model = new BusinessItemLineModel();

            // The second argument is null here too, yet the expected name is ctrl, so a null in
            // that slot is not what gets reported.
            ExceptionAssert.AssertNullArgumentException("ctrl", delegate { this.TextProperty.CreatePropertyViewElement(model, null, null); });
        }

        [Test]
        public void CreatePropertyViewElement_Sucess()
        {
            this.TextProperty.Name = "TestKey";

            var businessItemLine = this.CreateBusinessItemLineModel();

            var viewElement = this.TextProperty.CreatePropertyViewElement(businessItemLine, this.SetUpDataSource, this.Ctrl);

            Assert.IsNotNull(viewElement);

            var textBox = viewElement as MVCViewTextBox;

            // Check Value.
            Assert.IsNotNull(textBox.Value);
            Assert.IsTrue(textBox.Value.HasValue);
            // "666" is found by matching Name "TestKey" against the Key of the line's single
            // value.
            Assert.AreEqual("666", textBox.Value.Value);

            // Check Event.
            Assert.IsNotNull(textBox.OnChange);
            Assert.IsNotEmpty(textBox.OnChange);
            // Exactly one change handler must be registered.
            Assert.AreEqual(1, textBox.OnChange.Count);

            // The box must come back flagged to skip value binding.
            Assert.IsTrue(textBox.AvoidValueBinding.Value.Value);
        }

        [Test]
        public void CreateMVCViewTextBox_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource", delegate { this.TextProperty.CreateMVCViewTextBox(null, null, null); });
        }

        [Test]
        public void CreateMVCViewTextBox_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();

            ExceptionAssert.AssertNullArgumentException("ctrl", delegate { this.TextProperty.CreateMVCViewTextBox(dataSource, null, null); });
        }

        [Test]
        public void CreateMVCViewTextBox_Sucess()
        {
            this.TextProperty.Name = "TestKey";

            var businessItemLine = this.CreateBusinessItemLineModel();
            // Passing null as the second argument succeeds here, so CreateMVCViewTextBox does not
            // require it.
            var viewElement = this.TextProperty.CreateMVCViewTextBox(businessItemLine, null, this.Ctrl);

            Assert.IsNotNull(viewElement);
            Assert.IsNotNull(viewElement.Controller);
            Assert.AreSame(this.Ctrl, viewElement.Controller);

            // Id and Name join the line identifier and the property name with an underscore:
            // "DummyIdentifier" + "_" + "TestKey".
            Assert.AreEqual("DummyIdentifier_TestKey", viewElement.Id);
            Assert.AreEqual("DummyIdentifier_TestKey", viewElement.Name);
            Assert.IsNotNullOrEmpty(viewElement.ContextVarId);
            // ContextVarId holds the property name alone, without the line identifier.
            Assert.AreEqual("TestKey", viewElement.ContextVarId);
        }

        [Test]
        public void CreatePropertyBindedViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource", delegate { this.TextProperty.CreatePropertyBindedViewElement(null, null, null); });
        }

        [Test]
        public void CreatePropertyBindedViewElement_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();

            ExceptionAssert.AssertNullArgumentException("ctrl", delegate { this.TextProperty.CreatePropertyBindedViewElement(dataSource, null, null); });
        }

        [Test]
        public void CreatePropertyBindedViewElement_Sucess()
        {
            this.TextProperty.Name = "TestKey";

            var businessItemLine = this.CreateBusinessItemLineModel();
            var viewElement = this.TextProperty.CreatePropertyBindedViewElement(businessItemLine, this.SetUpDataSource, this.Ctrl);

            // A shared assertion helper checks the bound element against the key "TestKey".
            PropertyTypeBaseAsserts.AssertCreatedPropertyBindedViewElement(viewElement, "TestKey");
        }

        [Test]
        public void CreateMVCViewTextBox_KeyNotInLine_EmptyValue()
        {
            // No value in the helper's line has the key "OtherKey", so the box should get a value
            // node without a value, and no exception should be thrown.
            this.TextProperty.Name = "OtherKey";

            var viewElement = this.TextProperty.CreateMVCViewTextBox(this.CreateBusinessItemLineModel(), null, this.Ctrl);

            Assert.IsFalse(viewElement.Value.HasValue);
        }
    }
}
