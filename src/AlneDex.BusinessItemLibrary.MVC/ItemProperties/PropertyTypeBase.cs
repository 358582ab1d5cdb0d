/*
 * Base class for line properties: it turns a configured property into a named input element whose
 * value comes from the line's Key=Value list, matched on the property Name. Subclasses override
 * CreateNamedViewElement to choose the element type and pass their converter to
 * CreateInputElement, which builds the element and converts the raw string. The two public entry
 * points then either mark the element unbound and possibly attach an UpdateViewModel change
 * trigger, or bind it to the raw string node. Without an override, both entry points throw
 * NotSupportedException.
 */
using System;
using System.Globalization;
using AlneDex.Mvc.Marketplace.TenderingSupport.Models;
using Fenlalio.CommonLibrary.MvcLib.Controllers;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Triggers;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Свойство строки BusinessItem: создает элементы представления значения свойства
    /// </summary>
    public class PropertyTypeBase : PropertyTypeBaseGenerated
    {
        #region Элементы представления

        /// <summary>
        /// Создает элемент свойства, не связанный со значением строки, с триггером обновления модели
        /// </summary>
        public virtual MVCViewElement CreatePropertyViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            MVCViewNamedElement element = CreateNamedViewElement(dataSource, setUpDataSource, ctrl);
            // Unbound path: the element keeps its converted Value. Changes are reported through
            // OnChange only when AddUpdateViewModelTrigger finds a save flag set.
            element.AvoidValueBinding.Value = true;
            AddUpdateViewModelTrigger(element, dataSource, setUpDataSource);
            return element;
        }

        /// <summary>
        /// Создает элемент свойства, связанный со значением строки
        /// </summary>
        public virtual MVCViewNamedElement CreatePropertyBindedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            MVCViewNamedElement element = CreateNamedViewElement(dataSource, setUpDataSource, ctrl);
            // Bound path: ValueNode is the line's raw StringValueNode, or a fresh empty node when
            // the key is absent. No change trigger is added on this path.
            element.ValueNode = GetRawValueNode(dataSource);
            element.AvoidValueBinding.Value = false;
            return element;
        }

        /// <summary>
        /// Создает элемент представления типа свойства
        /// </summary>
        protected virtual MVCViewNamedElement CreateNamedViewElement(IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource, MVCControllerBase ctrl)
        {
            // Thrown for a plain PropertyTypeBase or for any subclass without an override. The
            // message ends with the property Name.
            throw new NotSupportedException("Тип свойства не задан: " + Name);
        }

        /// <summary>
        /// Создает поле ввода с идентификатором, именем, переменной контекста, контроллером
        /// и значением свойства, созданным createValueNode из значения строки
        /// </summary>
        protected TElement CreateInputElement<TElement, TValueNode>(IBusinessItemLineDataSource dataSource, MVCControllerBase ctrl, Func<StringValueNode, IRequestCaller, TValueNode> createValueNode)
            where TElement : MVCViewInputElement<TValueNode>, new()
            where TValueNode : new()
        {
            if (dataSource == null)
                throw new ArgumentNullException("dataSource");
            if (ctrl == null)
                throw new ArgumentNullException("ctrl");

            TElement element = new TElement();
            // The Id joins the line identifier and the property name, giving for example
            // "Line1_Price", and Name reuses the same string. Two properties with the same Name on
            // one line therefore get the same id, while ContextVarId holds only the property name.
            element.Id = dataSource.Identifier.Value + "_" + Name;
            element.Name = element.Id;
            element.ContextVarId = Name;
            element.Controller = ctrl;
            // The converter runs on the raw node: TextType returns that node itself, and the other
            // types build a new typed node. A null CurrentUserContext makes GetCulture fall back
            // to the current culture.
            element.Value = createValueNode(GetRawValueNode(dataSource), ctrl.CurrentUserContext);
            return element;
        }

        /// <summary>
        /// Возвращает узел строки со значением свойства
        /// </summary>
        protected StringValueNode GetRawValueNode(IBusinessItemLineDataSource dataSource)
        {
            // Linear search over the line's values: the first node whose Key equals Name by
            // ordinal, case-sensitive comparison wins, and later duplicate keys are ignored.
            foreach (BusinessItemLineValueModelValueNode node in dataSource.Values.Value.ChildNodes)
            {
                if (node.Value.Key.Value == Name)
                    return node.Value.Value;
            }
            // A missing key yields a new empty node that is not added to the line, so writes to it
            // do not reach the line's values.
            return new StringValueNode();
        }

        /// <summary>
        /// Возвращает культуру пользователя, а без пользователя - текущую
        /// </summary>
        protected static CultureInfo GetCulture(IRequestCaller currentUserContext)
        {
            // new CultureInfo throws ArgumentNullException for a null CultureCode and
            // CultureNotFoundException for an unknown one.
            return currentUserContext != null ? new CultureInfo(currentUserContext.CultureCode) : CultureInfo.CurrentCulture;
        }

        #endregion

        #region Триггер обновления модели

        /// <summary>
        /// Добавляет элементу триггер обновления модели, если настройки сохраняют значения строки
        /// </summary>
        public void AddUpdateViewModelTrigger(MVCViewNamedElement element, IBusinessItemLineDataSource dataSource, IBusinessItemSetUpDataSource setUpDataSource)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (setUpDataSource == null)
                throw new ArgumentNullException("setUpDataSource");

            // The trigger is added when either save flag is true; with both false, the element
            // gets no OnChange trigger. Name is passed as propertyType, so an empty Name or a null
            // dataSource throws in CreateUpdateViewModelTrigger.
            if (setUpDataSource.SaveBusinessItemLineValues.Value == true || setUpDataSource.SavePriceListBusinessItemLineValues.Value == true)
                element.OnChange.Add(CreateUpdateViewModelTrigger(Name, dataSource));
        }

        /// <summary>
        /// Создает триггер вызова действия UpdateViewModel контроллера для свойства строки
        /// </summary>
        public MVCViewChangeTrigger CreateUpdateViewModelTrigger(string propertyType, IBusinessItemLineDataSource dataSource)
        {
            if (propertyType == null)
                throw new ArgumentNullException("propertyType");
            if (propertyType.Length == 0)
                throw new ArgumentException("Пустая строка", "propertyType");
            if (dataSource == null)
                throw new ArgumentNullException("dataSource");

            // The trigger targets the UpdateViewModel action and carries three string arguments
            // that identify the line and the property. In the example these are identifier
            // "Line1", propertyType "Price" and questionOwner, the text form of QuestionOwner.
            MVCViewChangeTrigger trigger = new MVCViewChangeTrigger("UpdateViewModel");
            trigger.Arguments.Add("identifier", dataSource.Identifier.Value);
            trigger.Arguments.Add("propertyType", propertyType);
            trigger.Arguments.Add("questionOwner", dataSource.QuestionOwner.Value.ToString());
            return trigger;
        }

        #endregion
    }
}
