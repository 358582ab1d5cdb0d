/*
 * NUnit tests for BooleanType, which turns raw string nodes into boolean value nodes and builds
 * checkbox view elements from a business item line model. One TestController is created once for
 * the fixture and shared by every test. SetUp builds a fresh BooleanType and TestSetUpDataSource
 * before each test, so a Name set in one test does not carry over to the next. The success tests
 * build their model with CreateBusinessItemLineModel, whose identifier and value key make up the
 * expected element ids. The null-argument tests check which parameter name the exception reports.
 */
#region Using Directives

using LanlaTec.Common.Tests;

using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using AlneDex.Services.Marketplace.Contracts.TenderingSupport;

using NUnit.Framework;

using Fenlalio.CommonLibrary.MvcLib;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.CommonLibrary.SOA;

#endregion

namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
  [TestFixture]
  public class BooleanTypeTests
  {
    #region Properties

    public BooleanType BooleanProperty { get; set; }

    /// <summary>
    /// Created once in TestFixtureSetUp; its CurrentUserContext is passed to
    /// CreatePropertyValueNode.
    /// </summary>
    public MVCControllerBase Ctrl { get; set; }

    public TestSetUpDataSource SetUpDataSource { get; set; }

    #endregion

    #region Public Methods

    [Test]
    public void CreatePropertyValueNode_NullRawDataSourceNode_ThrowsArgumentNullException() {
      // The cast to StringValueNode picks that overload for the null argument.
      ExceptionAssert.AssertNullArgumentException("rawDataSourceNode", () => BooleanProperty.CreatePropertyValueNode((StringValueNode)null, Ctrl.CurrentUserContext));
    }

    [Test]
    public void CreatePropertyValueNode_EmptyRawDataSourceNode_Sucess() {
      // A node with no value must still give a non-null result, but with HasValue false rather
      // than a false value.
      StringValueNode rawDataSourceNode = new StringValueNode();
      BooleanValueNode res = BooleanProperty.CreatePropertyValueNode(rawDataSourceNode, Ctrl.CurrentUserContext);
      Assert.IsNotNull(res);
      Assert.IsFalse(res.HasValue);
    }

    [Test]
    public void CreatePropertyValueNode_FilledRawDataSourceNode_Sucess() {
      // Only HasValue is checked here, not that the parsed value is true.
      StringValueNode rawDataSourceNode = new StringValueNode("true");
      BooleanValueNode res = BooleanProperty.CreatePropertyValueNode(rawDataSourceNode, Ctrl.CurrentUserContext);
      Assert.IsNotNull(res);
      Assert.IsTrue(res.HasValue);
    }


    /// <summary>
    /// Builds a model with identifier "DummyIdentifier" and one value entry, key "TestKey" and
    /// value "true". The success tests set Name to "TestKey" so the property finds this entry.
    /// </summary>
    public BusinessItemLineModel CreateBusinessItemLineModel() {
      BusinessItemLineValueModel value = new BusinessItemLineValueModel();
      value.Key.Value = "TestKey";
      value.Value.Value = "true";
      BusinessItemLineValueModelValueNode node = new BusinessItemLineValueModelValueNode(value);
      BusinessItemLineModel res = new BusinessItemLineModel();
      res.Identifier.Value = "DummyIdentifier";
      // Values needs a node container before a child can be added.
      res.Values.Value = new NodeBase<BusinessItemLineValueModelValueNode>();
      res.Values.Value.AddChildNode(node);
      res.QuestionOwner.Value = BusinessItemPimTypeDataContract.Questionnaire;
      return res;
    }

    [Test]
    public void CreatePropertyViewElement_NullDataSource_ThrowsArgumentNullException() {
      // The cast picks the IBusinessItemLineDataSource overload; every argument is null, so
      // dataSource is expected to be checked first.
      ExceptionAssert.AssertNullArgumentException("dataSource", () => BooleanProperty.CreatePropertyViewElement((IBusinessItemLineDataSource)null, null, null));
    }

    [Test]
    public void CreatePropertyViewElement_NullController_ThrowsArgumentNullException() {
      BusinessItemLineModel model = new BusinessItemLineModel();
      // The second argument is also null, yet ctrl is the parameter name the exception must carry.
      ExceptionAssert.AssertNullArgumentException("ctrl", () => BooleanProperty.CreatePropertyViewElement(model, null, null));
    }

    [Test]
    public void CreatePropertyViewElement_Sucess() {
      ((PropertyTypeBaseGenerated)BooleanProperty).Name = "TestKey";
      // The Name set just above matches the model's value key, so the checkbox picks up the stored
      // "true".
      BusinessItemLineModel model = CreateBusinessItemLineModel();
      MVCViewElement res = BooleanProperty.CreatePropertyViewElement(model, SetUpDataSource, Ctrl);
      Assert.IsNotNull(res);
      var cb = res as MVCViewCheckBox;
      Assert.IsNotNull(cb.Value);
      Assert.IsTrue(cb.Value.HasValue);
      Assert.IsNotNull(cb.OnChange);
      Assert.IsNotEmpty(cb.OnChange);
      // Exactly one change handler is expected, and AvoidValueBinding must be set to true.
      Assert.AreEqual(1, cb.OnChange.Count);
      Assert.IsTrue(cb.AvoidValueBinding.Value.Value);
    }

    [Test]
    public void CreateMVCViewCheckBox_NullDataSource_ThrowsArgumentNullException() {
      ExceptionAssert.AssertNullArgumentException("dataSource", () => BooleanProperty.CreateMVCViewCheckBox((IBusinessItemLineDataSource)null, null, null));
    }

    [Test]
    public void CreateMVCViewCheckBox_NullController_ThrowsArgumentNullException() {
      BusinessItemLineModel dataSource = new BusinessItemLineModel();
      ExceptionAssert.AssertNullArgumentException("ctrl", () => BooleanProperty.CreateMVCViewCheckBox(dataSource, null, null));
    }

    [Test]
    public void CreateMVCViewCheckBox_Sucess() {
      ((PropertyTypeBaseGenerated)BooleanProperty).Name = "TestKey";
      BusinessItemLineModel dataSource = CreateBusinessItemLineModel();
      // A null second argument is accepted here.
      MVCViewCheckBox res = BooleanProperty.CreateMVCViewCheckBox(dataSource, null, Ctrl);
      Assert.IsNotNull(res);
      Assert.IsNotNull(res.Controller);
      Assert.AreSame(Ctrl, res.Controller);
      Assert.IsNotNullOrEmpty(res.Id);
      // Id and Name join the identifier and the property name with an underscore:
      // "DummyIdentifier" + "_" + "TestKey".
      Assert.AreEqual("DummyIdentifier_TestKey", res.Id);
      Assert.IsNotNullOrEmpty(res.Name);
      Assert.AreEqual("DummyIdentifier_TestKey", res.Name);
      Assert.IsNotNullOrEmpty(res.ContextVarId);
      // ContextVarId carries only the property name, without the identifier.
      Assert.AreEqual("TestKey", res.ContextVarId);
    }

    [Test]
    public void CreatePropertyBindedViewElement_NullDataSource_ThrowsArgumentNullException() {
      ExceptionAssert.AssertNullArgumentException("dataSource", () => BooleanProperty.CreatePropertyBindedViewElement((IBusinessItemLineDataSource)null, null, null));
    }

    [Test]
    public void CreatePropertyBindedViewElement_NullController_ThrowsArgumentNullException() {
      BusinessItemLineModel dataSource = new BusinessItemLineModel();
      ExceptionAssert.AssertNullArgumentException("ctrl", () => BooleanProperty.CreatePropertyBindedViewElement(dataSource, null, null));
    }

    [Test]
    public void CreatePropertyBindedViewElement_Sucess() {
      ((PropertyTypeBaseGenerated)BooleanProperty).Name = "TestKey";
      BusinessItemLineModel dataSource = CreateBusinessItemLineModel();
      MVCViewNamedElement res = BooleanProperty.CreatePropertyBindedViewElement(dataSource, SetUpDataSource, Ctrl);
      // The checks on the bound element are left to a shared assertion helper, given the expected
      // name.
      PropertyTypeBaseAsserts.AssertCreatedPropertyBindedViewElement(res, "TestKey");
    }

    [NUnit.Framework.TestFixtureSetUp]
    public void TestFixtureSetUp() {
      // Runs once before any test in the fixture.
      Ctrl = new TestController();
    }

    [NUnit.Framework.SetUp]
    public void SetUp() {
      BooleanProperty = new BooleanType();
      SetUpDataSource = new TestSetUpDataSource();
      // Both save flags are set to true on every fresh data source.
      SetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
      SetUpDataSource.SaveBusinessItemLineValues.Value = true;
    }

    #endregion
  }
}
