/*
 * Tests MVCViewBusinessItemLineWidget: the order in which its constructor checks for null
 * arguments, that it keeps the objects it is given, and how CreateWidgetRows splits configured
 * line properties into an item line row and an extra line row. The fixture builds one line model,
 * one configuration and one set of setup data, and every test shares them. A new widget is created
 * inside each test. In the fixture data, DummyProperty1 sits in the Default zone and
 * DummyProperty2 in the ExtraLine zone. The model's values and the screen configuration's columns
 * are linked to those properties by matching names.
 */
using System.Linq;
using System.Text;
using System.Web.UI;
using LanlaTec.Common.Tests;
using AlneDex.BusinessItemLibrary.MVC.MVCViewElements;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.Practices.Mvc.Tests;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.MVCViewElements
{
	[TestFixture]
	public class MVCViewBusinessItemLineWidgetTests
	{
		#region Properties

		public MVCViewBusinessItemLineWidget Widget { get; set; }
		public TestController Ctrl { get; set; }
		public BusinessItemConfiguration Configuration { get; set; }
		public BusinessItemLineModel DataSource { get; set; }
		public TestSetUpDataSource SetUpDataSource { get; set; }

		#endregion

		#region Test Fixture
		[TestFixtureSetUp]
		public void FixtureSetUp()
		{
			Ctrl = new TestController();
			Configuration = CreateBusinessItemConfiguration();
			DataSource = CreateBusinessItemModel();
			// Setup data needed by the constructor: a document type, two decimal places for
			// intermediate values and for totals, and both save flags set to true.
			SetUpDataSource = new TestSetUpDataSource
			{
				Document = DocumentsType.ObrovelMarketplace,
				IntermediumDecimalPlaces = {Value = 2},
				TotalsDecimalPlaces = {Value = 2},
				SaveBusinessItemLineValues = {Value = true},
				SavePriceListBusinessItemLineValues = {Value = true}
			};
		}

		/// <summary>
		/// The line's identifier becomes the row's ContextId and the prefix of element ids. The two
		/// value nodes, keyed DummyProperty1 and DummyProperty2, supply the 666 and 999 that the
		/// rendering test expects in the output.
		/// </summary>
		public BusinessItemLineModel CreateBusinessItemModel()
		{
			var businessItemLine = new BusinessItemLineModel
			{
				Identifier = { Value = "DummyIdentifier"},
				Values = {Value = new NodeBase<BusinessItemLineValueModelValueNode>()},
				ScreenConfigurationName = {Value = "DummyScreenConfiguration"}
			};

			var value = new BusinessItemLineValueModel
			{
				Key = {Value = "DummyProperty1"},
				Value = {Value = "666"}
			};

			var value2 = new BusinessItemLineValueModel
			{
				Key = { Value = "DummyProperty2" },
				Value = { Value = "999" }
			};

			businessItemLine.Values.Value.AddChildNode(new BusinessItemLineValueModelValueNode(value));
			businessItemLine.Values.Value.AddChildNode(new BusinessItemLineValueModelValueNode(value2));
			businessItemLine.QuestionOwner.Value = BusinessItemPimTypeDataContract.BusinessItemAttributePriceBaseQuantity;
			return businessItemLine;
		}
		
		/// <summary>
		/// Two text properties, both in Display mode, placed in different layout zones so that each
		/// of the widget's rows receives one.
		/// </summary>
		public BusinessItemConfiguration CreateBusinessItemConfiguration()
		{
			var configuration = new BusinessItemConfiguration
			{
				Properties = new ConfigurationItemsPropertiesType
				{
					LineProperties = new PropertiesType
					{
						Items = new System.Collections.Generic.List<PropertyTypeBase>
						{
							new TextType
							{
								// This name must match the value Key in the model and the column
								// PropertyName below, otherwise the value and the width would not
								// reach this property's element.
								Name = "DummyProperty1",
								Labels = new PropertyLabels
								{
									Default = new PropertyLabelItem
									{
										Text = "Dummy Header 1"
									}
								},
								LayoutZone = LayoutZoneType.Default,
								LayoutZoneSpecified = true,
								DocumentConfigurations = new DocumentConfigurationType
								{
									DefaultBehaviour = new DocumentsDefaultConfiguration()
									{
										Mode = PropertyDisplayModesType.Display,
										ModeSpecified = true
									}
								}
							},
							new TextType
							{
								Name = "DummyProperty2",
								Labels = new PropertyLabels
								{
									Default = new PropertyLabelItem
									{
										Text = "Dummy Header 2"
									}
								},
								LayoutZone = LayoutZoneType.ExtraLine,
								LayoutZoneSpecified = true,
								DocumentConfigurations = new DocumentConfigurationType
								{
									DefaultBehaviour = new DocumentsDefaultConfiguration()
									{
										Mode = PropertyDisplayModesType.Display,
										ModeSpecified = true
									}
								}
							}
						}
					}
				},
				ScreenConfigurations = new DisplayOptionsType
				{
					ScreenConfiguration = new System.Collections.Generic.List<ScreenConfigurationType>
						{
							new ScreenConfigurationType
							{
								// Matches the model's ScreenConfigurationName. Its Award line
								// columns give each property a width of 100px, which
								// CreateWidgetRows_PlacesPropertiesInZones reads back from the
								// item line cell.
								Name = "DummyScreenConfiguration",
								Award = new AwardDocumentSpecificationType
								{
									Item = new DocumentDisplaySpecificationConfigurationType
									{
										Line = new LineConfigurationType
										{
											Items = new System.Collections.Generic.List<ColumnDisplayType>
												{
													new ColumnLineType
													{
														Width = "100px",
														PropertyName = "DummyProperty1"
													},
													new ColumnLineType
													{
														Width = "100px",
														PropertyName = "DummyProperty2"
													}

												}
										}
									}
								}
							}
					}
				}
			};

			return configuration;
		}

		#endregion

		#region Test Method

		[Test]
		public void MVCViewBusinessItemLineWidgetTests_NullDataSource_ThrowsArgumentNullException()
		{
			// These four tests fill the arguments from left to right. This shows the checks run in
			// parameter order: dataSource, configuration, setUpDataSource, then ctrl.
			ExceptionAssert.AssertNullArgumentException("dataSource", () => Widget = new MVCViewBusinessItemLineWidget(null, null, null, false, null));
		}

		[Test]
		public void MVCViewBusinessItemLineWidgetTests_NullConfiguration_ThrowsArgumentNullException()
		{
			var dataSource = new BusinessItemLineModel();
			ExceptionAssert.AssertNullArgumentException("configuration", () => Widget = new MVCViewBusinessItemLineWidget(dataSource, null, null, false, null));
		}

		[Test]
		public void MVCViewBusinessItemLineWidgetTests_NullSetUpDataSource_ThrowsArgumentNullException()
		{
			var dataSource = new BusinessItemLineModel();
			ExceptionAssert.AssertNullArgumentException("setUpDataSource", () => Widget = new MVCViewBusinessItemLineWidget(dataSource, Configuration, null, false, null));
		}

		[Test]
		public void MVCViewBusinessItemLineWidgetTests_NullController_ThrowsArgumentNullException()
		{
			var dataSource = new BusinessItemLineModel();
			ExceptionAssert.AssertNullArgumentException("ctrl", () => Widget = new MVCViewBusinessItemLineWidget(dataSource, Configuration, SetUpDataSource, false, null));
		}

		[Test]
		public void MVCViewBusinessItemLineWidgetTests_Sucess()
		{
			Assert.DoesNotThrow(() => Widget = new MVCViewBusinessItemLineWidget(DataSource, Configuration, SetUpDataSource, false, Ctrl));

			Assert.AreSame(DataSource, Widget.DataSource);
			Assert.AreSame(Configuration, Widget.Configuration);
			Assert.AreSame(Ctrl, Widget.Controller);
			// The first three are checked by reference, but the setup data only by equality.
			Assert.AreEqual(SetUpDataSource, Widget.SetUpDataSource);
		}

		[Test]
		public void CreateWidgetRows_Sucess()
		{
			Widget = new MVCViewBusinessItemLineWidget(DataSource, Configuration, SetUpDataSource, false, Ctrl);

			// CreateWidgetRows yields exactly two rows, ItemLineRow and ExtraLineRow. The item
			// line's ContextId is taken from the model's Identifier.
			Assert.DoesNotThrow(() => Widget.CreateWidgetRows());

			Assert.IsNotNull(Widget.ItemLineRow);
			Assert.IsNotNull(Widget.ExtraLineRow);
			Assert.IsNotNull(Widget.Rows);
			Assert.IsNotEmpty(Widget.Rows);
			Assert.AreEqual(2, Widget.Rows.Count);
			Assert.Contains(Widget.ItemLineRow, Widget.Rows);
			Assert.Contains(Widget.ExtraLineRow, Widget.Rows);
			Assert.IsNotNullOrEmpty(Widget.ItemLineRow.ContextId);
			Assert.AreEqual("DummyIdentifier", Widget.ItemLineRow.ContextId);
		}

		[Test]
		public void CreateWidgetRows_PlacesPropertiesInZones()
		{
			Widget = new MVCViewBusinessItemLineWidget(DataSource, Configuration, SetUpDataSource, false, Ctrl);
			Widget.CreateWidgetRows();

			// Single() proves the item line row's Default zone holds exactly one cell. It holds
			// only DummyProperty1, because DummyProperty2 is configured for ExtraLine. The cell
			// wraps a text box whose id is the identifier, an underscore and the property name.
			MVCViewTableCell itemLineCell = Widget.ItemLineRow.ItemElements[LayoutZoneType.Default].Single();
			Assert.AreEqual("100px", itemLineCell.Width);
			Assert.AreEqual("DummyIdentifier_DummyProperty1", itemLineCell.ChildElements.Cast<MVCViewTextBox>().Single().Id);
			// In the extra line row, the ExtraLine property ends up under that row's Default key
			// as a bare text box, not wrapped in a table cell.
			Assert.AreEqual("DummyIdentifier_DummyProperty2", Widget.ExtraLineRow.ItemElements[LayoutZoneType.Default].Cast<MVCViewTextBox>().Single().Id);

			StringBuilder stringBuilder;
			HtmlTextWriter writer = TestsHelper.CreateHtmlTextWriter(out stringBuilder);
			// Both rows write to one writer, so the combined output must contain both bound
			// values, 666 and 999.
			Widget.ItemLineRow.WriteZoneElements(LayoutZoneType.Default, writer);
			Widget.ExtraLineRow.WriteZoneElements(LayoutZoneType.Default, writer);
			StringAssert.Contains("value=\"666\"", stringBuilder.ToString());
			StringAssert.Contains("value=\"999\"", stringBuilder.ToString());
		}

		[Test]
		public void CreateWidgetRows_BindToDataSource_ElementsBound()
		{
			// Passing true as the fourth argument leaves AvoidValueBinding false on the created
			// element. The element's ValueNode then carries the model value for DummyProperty2,
			// which is 999.
			Widget = new MVCViewBusinessItemLineWidget(DataSource, Configuration, SetUpDataSource, true, Ctrl);
			Widget.CreateWidgetRows();

			// The cast reaches the binding members, AvoidValueBinding and ValueNode, which the
			// cell collection's element type does not expose here.
			var element = (MVCViewNamedElement) Widget.ExtraLineRow.ItemElements[LayoutZoneType.Default].Single();
			Assert.IsFalse(element.AvoidValueBinding.Value.Value);
			Assert.AreEqual("999", element.ValueNode.Value);
		}
		#endregion
	}
}
