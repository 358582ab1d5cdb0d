/*
 * Builds one BusinessItem line from Key=Value command-line arguments and hands it to the line
 * widget, together with an in-code configuration and the example settings. It then writes the
 * widget's two table rows as HTML to the console. CreateWidgetRows looks things up by name, so
 * CreateConfiguration must give a screen configuration named like the line's
 * ScreenConfigurationName and a column for each property. The static user context is set before
 * anything else, with the en-GB culture code.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using AlneDex.BusinessItemLibrary.MVC.MVCViewElements;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.STS;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;

namespace AlneDex.BusinessItemLibrary.MVC.Example
{
    /// <summary>
    /// Пример: строка BusinessItem из аргументов Key=Value, выведенная двумя строками таблицы
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The user context is set first so that it exists before the controller and the widget
            // are created.
            UserContext.CurrentUserContext = new UserContext("localhost", "example", "Example", "Example");
            UserContext.CurrentUserContext.CultureCode = "en-GB";
            MVCControllerBase ctrl = new MVCControllerBase();

            BusinessItemLineModel line = new BusinessItemLineModel();
            line.Identifier.Value = "Line1";
            line.ScreenConfigurationName.Value = "Example";
            // The text form of QuestionOwner becomes the questionOwner argument of each
            // UpdateViewModel trigger.
            line.QuestionOwner.Value = BusinessItemPimTypeDataContract.BusinessItemLine;
            line.Values.Value = new NodeBase<BusinessItemLineValueModelValueNode>();
            foreach (string argument in args)
            {
                // A split limit of 2 keeps any later '=' in the value, so "Name=a=b" gives key
                // "Name" and value "a=b". An argument without '=' yields a one-element array, and
                // pair[1] then throws IndexOutOfRangeException.
                string[] pair = argument.Split(new[] { '=' }, 2);
                BusinessItemLineValueModel value = new BusinessItemLineValueModel();
                value.Key.Value = pair[0];
                value.Value.Value = pair[1];
                line.Values.Value.AddChildNode(new BusinessItemLineValueModelValueNode(value));
            }

            // bindToDataSource is false, so each element takes the unbound path: AvoidValueBinding
            // is set and, since SaveBusinessItemLineValues is true here, an UpdateViewModel change
            // trigger is added.
            MVCViewBusinessItemLineWidget widget = new MVCViewBusinessItemLineWidget(line, CreateConfiguration(), new ExampleSetUpDataSource(), false, ctrl);
            widget.CreateWidgetRows();

            // Each row goes inside its own <tr>, and Left cells are written before Default cells
            // so the Name column comes first. The item row has 1 Left cell (Name) and 3 Default
            // cells (Available, Delivery, Price).
            HtmlTextWriter writer = new HtmlTextWriter(Console.Out);
            writer.Write("<tr>");
            widget.ItemLineRow.WriteZoneElements(LayoutZoneType.Left, writer);
            widget.ItemLineRow.WriteZoneElements(LayoutZoneType.Default, writer);
            writer.WriteLine("</tr>");
            writer.Write("<tr>");
            // The extra row renders one spanning cell per zone, sized to the item row: the Left
            // cell spans 1 column and stays empty, and the Default cell spans 3 and holds the
            // Updated element.
            widget.ExtraLineRow.WriteZoneElements(LayoutZoneType.Left, writer);
            widget.ExtraLineRow.WriteZoneElements(LayoutZoneType.Default, writer);
            writer.WriteLine("</tr>");
            writer.Flush();
        }

        /// <summary>
        /// Конфигурация: по свойству каждого типа в зонах Left, Default и ExtraLine
        /// </summary>
        private static BusinessItemConfiguration CreateConfiguration()
        {
            // Properties with no LayoutZone keep the enum default, Default. Price gets a 0–10000
            // range and Total decimal rules, both applied by NumberBaseType.
            List<PropertyTypeBase> properties = new List<PropertyTypeBase>
            {
                new TextType { Name = "Name", LayoutZone = LayoutZoneType.Left, LayoutZoneSpecified = true },
                new BooleanType { Name = "Available" },
                new DateType { Name = "Delivery" },
                new NumberBaseType
                {
                    Name = "Price",
                    Range = new Range { Min = 0, MinSpecified = true, Max = 10000, MaxSpecified = true },
                    NumericRules = new NumericRules { DecimalType = DecimalTypeEnum.Total }
                },
                new DateTimeType { Name = "Updated", LayoutZone = LayoutZoneType.ExtraLine, LayoutZoneSpecified = true }
            };
            List<ColumnDisplayType> columns = new List<ColumnDisplayType>();
            foreach (PropertyTypeBase property in properties)
            {
                // There is one column per property, in list order, so the widget creates an
                // element for all five properties. Column order decides cell order within each
                // zone.
                columns.Add(new ColumnLineType { PropertyName = property.Name, Width = "100px" });
            }

            return new BusinessItemConfiguration
            {
                Properties = new ConfigurationItemsPropertiesType { LineProperties = new PropertiesType { Items = properties } },
                ScreenConfigurations = new DisplayOptionsType
                {
                    ScreenConfiguration = new List<ScreenConfigurationType>
                    {
                        new ScreenConfigurationType
                        {
                            // This name must equal line.ScreenConfigurationName, because
                            // CreateWidgetRows finds the screen configuration by this name.
                            Name = "Example",
                            Award = new AwardDocumentSpecificationType
                            {
                                Item = new DocumentDisplaySpecificationConfigurationType
                                {
                                    Line = new LineConfigurationType { Items = columns }
                                }
                            }
                        }
                    }
                }
            };
        }
    }
}
