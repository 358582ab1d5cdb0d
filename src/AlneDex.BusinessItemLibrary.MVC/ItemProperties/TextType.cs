/*
 * Text line property: it shows the raw string value in an MVCViewTextBox without any parsing or
 * culture handling. The base class reaches it through the override of CreateNamedViewElement.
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
    /// Текстовое свойство
    /// </summary>
    public class TextType : PropertyTypeBase
    {
        /// <summary>
        /// Создает узел значения свойства из строкового значения строки
        /// </summary>
        public StringValueNode CreatePropertyValueNode(StringValueNode rawDataSourceNode, IRequestCaller currentUserContext)
        {
            if (rawDataSourceNode == null)
                throw new ArgumentNullException("rawDataSourceNode");

            // The raw node itself is returned, not a new node. When the key exists, the text box's
            // Value is therefore the same StringValueNode instance held in the line's values.
            return rawDataSourceNode;
        }

        /// <summary>
        /// Создает элемент MVCViewTextBox со значением свойства
        /// </summary>
        public MVCViewTextBox CreateMVCViewTextBox(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            // Passing the identity converter means that edits to the box's Value node change the
            // line's own value node whenever the key was found.
            return CreateInputElement<MVCViewTextBox, StringValueNode>(dataSource, ctrl, CreatePropertyValueNode);
        }

        protected override MVCViewNamedElement CreateNamedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            return CreateMVCViewTextBox(dataSource, setUpDataSource, ctrl);
        }
    }
}
