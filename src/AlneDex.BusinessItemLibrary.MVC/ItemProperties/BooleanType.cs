/*
 * Boolean line property: it parses the line's raw string with bool.TryParse into a
 * BooleanValueNode and shows it in an MVCViewCheckBox. The override of CreateNamedViewElement
 * sends the base class's bound and unbound element creation here. CreateInputElement supplies the
 * id, name, controller and the raw value to convert.
 */
using System;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Логическое свойство
    /// </summary>
    public class BooleanType : PropertyTypeBase
    {
        /// <summary>
        /// Создает узел значения свойства из строкового значения строки
        /// </summary>
        public BooleanValueNode CreatePropertyValueNode(StringValueNode rawDataSourceNode, IRequestCaller currentUserContext)
        {
            if (rawDataSourceNode == null)
                throw new ArgumentNullException("rawDataSourceNode");

            BooleanValueNode valueNode = new BooleanValueNode();
            bool value;
            // bool.TryParse accepts "true" or "false" in any case. Any other text, including a
            // null value from a missing key, leaves Value as the new node has it.
            if (bool.TryParse(rawDataSourceNode.Value, out value))
                valueNode.Value = value;
            return valueNode;
        }

        /// <summary>
        /// Создает элемент MVCViewCheckBox со значением свойства
        /// </summary>
        public MVCViewCheckBox CreateMVCViewCheckBox(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            // Passes CreatePropertyValueNode as the converter, so the element's Value is a new
            // BooleanValueNode and not the raw string node.
            return CreateInputElement<MVCViewCheckBox, BooleanValueNode>(dataSource, ctrl, CreatePropertyValueNode);
        }

        protected override MVCViewNamedElement CreateNamedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            return CreateMVCViewCheckBox(dataSource, setUpDataSource, ctrl);
        }
    }
}
