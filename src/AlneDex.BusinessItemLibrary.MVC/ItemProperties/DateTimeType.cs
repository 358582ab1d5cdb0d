/*
 * Date-and-time line property: it parses the line's raw string into a DateTimeValueNode using the
 * user's culture and shows it in an MVCViewDateTimeBox. The base class reaches it through the
 * override of CreateNamedViewElement, and CreateInputElement passes in the raw node and the
 * controller's user context. Unlike DateType, it keeps the time part of the parsed value.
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
    /// Свойство-дата и время
    /// </summary>
    public class DateTimeType : PropertyTypeBase
    {
        /// <summary>
        /// Создает узел значения свойства из строкового значения строки
        /// </summary>
        public DateTimeValueNode CreatePropertyValueNode(StringValueNode rawDataSourceNode, IRequestCaller currentUserContext)
        {
            if (rawDataSourceNode == null)
                throw new ArgumentNullException("rawDataSourceNode");

            DateTimeValueNode valueNode = new DateTimeValueNode();
            DateTime value;
            // Parsing follows the culture from GetCulture: with en-GB the day comes first, so
            // "01/02 10:30" reads as day 1 of month 2 at 10:30. Text that fails to parse leaves
            // the node's Value as created.
            if (DateTime.TryParse(rawDataSourceNode.Value, GetCulture(currentUserContext), DateTimeStyles.None, out value))
                valueNode.Value = value;
            return valueNode;
        }

        /// <summary>
        /// Создает элемент MVCViewDateTimeBox со значением свойства
        /// </summary>
        public MVCViewDateTimeBox CreateMVCViewDateTimeBox(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            // The element's Value is a new DateTimeValueNode built by CreatePropertyValueNode, not
            // the raw string node.
            return CreateInputElement<MVCViewDateTimeBox, DateTimeValueNode>(dataSource, ctrl, CreatePropertyValueNode);
        }

        protected override MVCViewNamedElement CreateNamedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            return CreateMVCViewDateTimeBox(dataSource, setUpDataSource, ctrl);
        }
    }
}
