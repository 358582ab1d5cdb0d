/*
 * Numeric line property: it parses the line's raw string into a DecimalValueNode with the user's
 * culture and shows it in an MvcViewNumericBox. It then applies the optional Range and
 * NumericRules from the configuration to that element. NumericRules also receives the page
 * settings object.
 */
using System;
using System.Globalization;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Числовое свойство
    /// </summary>
    public class NumberBaseType : PropertyTypeBase
    {
        /// <summary>
        /// Правило диапазона значения
        /// </summary>
        public Range Range { get; set; }

        /// <summary>
        /// Правила кол-ва знаков после запятой
        /// </summary>
        public NumericRules NumericRules { get; set; }

        /// <summary>
        /// Создает узел значения свойства из строкового значения строки
        /// </summary>
        public DecimalValueNode CreatePropertyValueNode(StringValueNode rawDataSourceNode, IRequestCaller currentUserContext)
        {
            if (rawDataSourceNode == null)
                throw new ArgumentNullException("rawDataSourceNode");

            DecimalValueNode valueNode = new DecimalValueNode();
            decimal value;
            // NumberStyles.Number allows surrounding whitespace, a leading or trailing sign, a
            // decimal point and thousands separators, but no currency symbol or exponent. With
            // en-GB, "1,234.50" parses to 1234.50, while "12e3" fails and leaves Value as the new
            // node has it.
            if (decimal.TryParse(rawDataSourceNode.Value, NumberStyles.Number, GetCulture(currentUserContext), out value))
                valueNode.Value = value;
            return valueNode;
        }

        /// <summary>
        /// Создает элемент MvcViewNumericBox со значением и правилами свойства
        /// </summary>
        public MvcViewNumericBox CreateMVCViewNumericBox(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            MvcViewNumericBox element = CreateInputElement<MvcViewNumericBox, DecimalValueNode>(dataSource, ctrl, CreatePropertyValueNode);
            // Range and NumericRules are both optional; a null one adds nothing to the box. Both
            // are applied after the element and its value are created.
            if (Range != null)
                Range.AddRuleToElement(element);
            // The page settings are passed along with the rules; the example settings hold 4
            // intermediate and 2 total decimal places, and the example Price uses DecimalType
            // Total.
            if (NumericRules != null)
                NumericRules.ApplyDecimalRulesToElement(element, setUpDataSource);
            return element;
        }

        protected override MVCViewNamedElement CreateNamedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            return CreateMVCViewNumericBox(dataSource, setUpDataSource, ctrl);
        }
    }
}
