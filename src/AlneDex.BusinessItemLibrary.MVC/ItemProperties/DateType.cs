/*
 * Date-only line property: it parses the line's raw string with the user's culture into a
 * DateTimeValueNode and shows it in an MVCViewDateBox. It differs from DateTimeType only in
 * dropping the time of day before storing the value. The base class reaches it through the
 * override of CreateNamedViewElement.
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
    /// Свойство-дата
    /// </summary>
    public class DateType : PropertyTypeBase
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
            // .Date drops the time of day, so "01/02 14:30" under en-GB is stored as day 1 of
            // month 2 at midnight. Unparsable text leaves Value as the new node has it.
            if (DateTime.TryParse(rawDataSourceNode.Value, GetCulture(currentUserContext), DateTimeStyles.None, out value))
                valueNode.Value = value.Date;
            return valueNode;
        }

        /// <summary>
        /// Создает элемент MVCViewDateBox со значением свойства
        /// </summary>
        public MVCViewDateBox CreateMVCViewDateBox(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            // The converter passed here is the date-only CreatePropertyValueNode above.
            return CreateInputElement<MVCViewDateBox, DateTimeValueNode>(dataSource, ctrl, CreatePropertyValueNode);
        }

        protected override MVCViewNamedElement CreateNamedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            return CreateMVCViewDateBox(dataSource, setUpDataSource, ctrl);
        }
    }
}
