/*
 * Exercises DateTimeType with NUnit: turning a raw string node into a DateTimeValueNode, and
 * building date-time view elements from a business item line model. One TestController is created
 * for the whole fixture and supplies both the controller and the user context. Each test gets a
 * new DateTimeType and TestSetUpDataSource, so a Name set by one test never reaches another. The
 * success tests use CreateBusinessItemLineModel, whose single value is keyed "TestKey", and set
 * the property Name to the same key so that the property can find its value in the model.
 */
namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
    using System;
    using LanlaTec.Common.Tests;
    using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
    using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
    using NUnit.Framework;
    using Fenlalio.CommonLibrary.MvcLib.Controllers;
    using Fenlalio.CommonLibrary.MvcLib.TreeModel;
    using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
    using Fenlalio.CommonLibrary.MvcLib.ViewElements;
    using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

    [TestFixture]
    public class DateTimeTypeTests
    {
        #region Properties

        /// <summary>
        /// Built once in TestFixtureSetUp and shared by every test; its CurrentUserContext is the
        /// context passed to CreatePropertyValueNode.
        /// </summary>
        public MVCControllerBase Ctrl
        {
            get;
            set;
        }

        /// <summary>
        /// Rebuilt in TestSetUp before each test, because the success tests change Name on it.
        /// </summary>
        public DateTimeType DateTimeProperty
        {
            get;
            set;
        }

        /// <summary>
        /// Passed as the set-up data source to CreatePropertyViewElement and
        /// CreatePropertyBindedViewElement; CreateMVCViewDateTimeBox_Sucess passes null instead.
        /// </summary>
        public TestSetUpDataSource SetUpDataSource
        {
            get;
            set;
        }

        #endregion

        #region Public

        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
            Ctrl = new TestController();
        }

        [SetUp]
        public void TestSetUp()
        {
            DateTimeProperty
                        = new DateTimeType();

            SetUpDataSource = new TestSetUpDataSource();
            // Both save flags are switched on before every test so that each view-element test
            // starts from the same configuration.
            SetUpDataSource.SavePriceListBusinessItemLineValues.Value = true;
            SetUpDataSource.SaveBusinessItemLineValues.Value = true;
        }

        /// <summary>
        /// Builds a line with identifier "DummyIdentifier" and one value node keyed "TestKey" that
        /// holds date-time text; with Name set to "TestKey", the expected id is
        /// "DummyIdentifier_TestKey".
        /// </summary>
        public BusinessItemLineModel CreateBusinessItemLineModel()
        {
            // The stored text is what the success tests expect to become a date-time box whose
            // Value has a value.
            var childValueNode = new BusinessItemLineValueModel()
            {
                Key =
                {
                    Value = "TestKey"
                },
                Value =
                {
                    Value = "01/11/2012 11:47:49"
                }
            };

            // The raw value model is wrapped in a value node because the Values tree takes
            // BusinessItemLineValueModelValueNode children.
            var childValueNodeItem =
                new BusinessItemLineValueModelValueNode(childValueNode);

            // Values gets an empty NodeBase here; without it, the AddChildNode call below would
            // have no node to add to.
            var businessItemLine = new BusinessItemLineModel()
            {
                Identifier =
                {
                    Value = "DummyIdentifier"
                },
                Values =
                {
                    Value =
                        new NodeBase<BusinessItemLineValueModelValueNode>()
                }
            };

            businessItemLine.Values.Value.AddChildNode(childValueNodeItem);

            // Marks the line as the question owner of type BusinessItemLine.
            businessItemLine.QuestionOwner.Value = BusinessItemPimTypeDataContract.BusinessItemLine;

            return businessItemLine;
        }

        #region Test CreatePropertyValueNode(StringValueNode rawDataSourceNode, Fenlalio.CommonLibrary.SOA.IRequestCaller currentUserContext)

        [Test]
        public void CreatePropertyValueNode_NullRawDataSourceNode_ThrowsArgumentNullException()
        {
            // The assertion passes only if an ArgumentNullException names rawDataSourceNode as its
            // parameter.
            ExceptionAssert.AssertNullArgumentException("rawDataSourceNode",
                delegate()
                {
                    DateTimeProperty.CreatePropertyValueNode(null, Ctrl.CurrentUserContext);
                });
        }

        [Test]
        public void CreatePropertyValueNode_EmptyRawDataSourceNode_Sucess()
        {
            // A StringValueNode built with no text still yields a node rather than throwing; the
            // node just reports HasValue as false.
            var dummyValue = new StringValueNode();

            DateTimeValueNode propertyValueNode =
                        DateTimeProperty.CreatePropertyValueNode(dummyValue,
                                                                   Ctrl.CurrentUserContext);
            Assert.IsNotNull(propertyValueNode);
            Assert.IsFalse(propertyValueNode.HasValue);
        }

        [Test]
        public void CreatePropertyValueNode_FilledRawDataSourceNode_Sucess()
        {
            // A node filled with date-time text should come back with HasValue true, the
            // counterpart of the empty case above.
            var dummyValue
                = new StringValueNode("01/11/2012 11:47:49");

            DateTimeValueNode propertyValueNode =
                        DateTimeProperty.CreatePropertyValueNode(dummyValue,
                                                                 Ctrl.CurrentUserContext);
            Assert.IsNotNull(propertyValueNode);
            Assert.IsTrue(propertyValueNode.HasValue);
        }

        #endregion

        #region Test CreatePropertyViewElement(IBusinessItemLineDataSource dataSource,
        //                                      IBusinessItemSetUpDataSource setUpDataSource,
        //                                      MVCControllerBase ctrl)

        [Test]
        public void CreatePropertyViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            // With all three arguments null, the reported name must be dataSource, so dataSource
            // is checked before ctrl.
            ExceptionAssert.AssertNullArgumentException("dataSource",
                delegate()
                {
                    DateTimeProperty.CreatePropertyViewElement(null, null, null);
                });
        }

        [Test]
        public void CreatePropertyViewElement_NullController_ThrowsArgumentNullException()
        {
            var model = new BusinessItemLineModel();
            // With a model present but setUpDataSource and ctrl both null, the name reported is
            // ctrl, so a null setUpDataSource does not raise an exception first.
            ExceptionAssert.AssertNullArgumentException("ctrl",
                delegate()
                {
                    DateTimeProperty.CreatePropertyViewElement(model, null, null);
                });
        }

        [Test]
        public void CreatePropertyViewElement_Sucess()
        {
            // The Name must match the "TestKey" key in the model; otherwise the box would not get
            // the stored value.
            DateTimeProperty.Name = "TestKey";

            BusinessItemLineModel model =
                CreateBusinessItemLineModel();

            MVCViewElement viewElement
                = DateTimeProperty.CreatePropertyViewElement(model,
                                                             SetUpDataSource,
                                                             Ctrl);
            Assert.IsNotNull(viewElement);
            // The general view-element factory is expected to return the date-time box type in
            // particular.
            Assert.IsTrue(viewElement is Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements.MVCViewDateTimeBox);

            var dateTimeBoxView = viewElement as MVCViewDateTimeBox;

            Assert.IsNotNull(dateTimeBoxView.Value);

            Assert.IsTrue(dateTimeBoxView.Value.HasValue);

            Assert.IsNotNull(dateTimeBoxView.OnChange);

            Assert.IsNotEmpty(dateTimeBoxView.OnChange);

            // Exactly one change handler is expected on the box.
            Assert.AreEqual(1, dateTimeBoxView.OnChange.Count);

            // The box is expected to have value binding turned off.
            Assert.IsTrue(dateTimeBoxView.AvoidValueBinding.Value.Value);
        }

        #region Test CreateMVCViewDateTimeBox(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)

        [Test]
        public void CreateMVCViewDateTimeBox_NullDataSource_ThrowsArgumentNullException()
        {
            ExceptionAssert.AssertNullArgumentException("dataSource",
                delegate()
                {
                    // As with CreatePropertyViewElement, dataSource is validated first when every
                    // argument is null.
                    DateTimeProperty.CreateMVCViewDateTimeBox(null, null, null);
                });
        }

        [Test]
        public void CreateMVCViewDateTimeBox_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();
            ExceptionAssert.AssertNullArgumentException("ctrl",
                delegate()
                {
                    DateTimeProperty.CreateMVCViewDateTimeBox(dataSource, null, null);
                });
        }

        [Test]
        public void CreateMVCViewDateTimeBox_Sucess()
        {
            DateTimeProperty.Name = "TestKey";

            BusinessItemLineModel model =
                CreateBusinessItemLineModel();

            // setUpDataSource is null here, which shows this method does not need it to succeed.
            MVCViewDateTimeBox viewElement
                = DateTimeProperty.CreateMVCViewDateTimeBox(model,
                                                            null,
                                                            Ctrl);
            Assert.IsNotNull(viewElement);
            Assert.IsNotNull(viewElement.Controller);
            // The box must keep the exact controller instance it was given, not a copy.
            Assert.AreSame(Ctrl, viewElement.Controller);

            // Id and Name join the line identifier and the property name with an underscore:
            // "DummyIdentifier" + "_" + "TestKey".
            Assert.AreEqual("DummyIdentifier_TestKey", viewElement.Id);
            Assert.AreEqual("DummyIdentifier_TestKey", viewElement.Name);

            Assert.IsNotNullOrEmpty(viewElement.ContextVarId);
            // ContextVarId is the property name alone, without the line identifier.
            Assert.AreEqual("TestKey", viewElement.ContextVarId);
        }

        #endregion

        #region Test void CreatePropertyBindedViewElement(IBusinessItemLineDataSource dataSource,
        //                                              IBusinessItemSetUpDataSource setUpDataSource,
        //                                              MVCControllerBase ctrl)

        [Test]
        public void CreatePropertyBindedViewElement_NullDataSource_ThrowsArgumentNullException()
        {
            // Same argument order as the other factories: dataSource is checked before ctrl.
            ExceptionAssert.AssertNullArgumentException("dataSource",
                delegate()
                {
                    DateTimeProperty.CreatePropertyBindedViewElement(null, null, null);
                });
        }

        [Test]
        public void CreatePropertyBindedViewElement_NullController_ThrowsArgumentNullException()
        {
            var dataSource = new BusinessItemLineModel();
            ExceptionAssert.AssertNullArgumentException("ctrl",
                delegate()
                {
                    DateTimeProperty.CreatePropertyBindedViewElement(dataSource, null, null);
                });
        }

        [Test]
        public void CreatePropertyBindedViewElement_Sucess()
        {
            DateTimeProperty.Name = "TestKey";

            BusinessItemLineModel model =
                CreateBusinessItemLineModel();

            MVCViewNamedElement viewElement
                = DateTimeProperty.CreatePropertyBindedViewElement(model,
                                                                   SetUpDataSource,
                                                                   Ctrl);

            // The checks on the bound element are delegated to a shared helper, which is given the
            // property name "TestKey".
            PropertyTypeBaseAsserts.AssertCreatedPropertyBindedViewElement(viewElement, "TestKey");
        }

        #endregion
        #endregion
        #endregion
    }
}
