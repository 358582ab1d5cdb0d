// Stand-in for the Fenlalio framework's base view element.
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.Controllers;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements
{
    /// <summary>
    /// Базовый элемент представления
    /// </summary>
    public class MVCViewElement
    {
        private readonly MVCViewElementCollection _childElements = new MVCViewElementCollection();

        /// <summary>
        /// Идентификатор элемента
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Контроллер, которому принадлежит элемент
        /// </summary>
        public MVCControllerBase Controller { get; set; }

        /// <summary>
        /// Дочерние элементы
        /// </summary>
        public MVCViewElementCollection ChildElements
        {
            get { return _childElements; }
        }

        /// <summary>
        /// Выводит элемент в HTML; базовый элемент выводит свои дочерние элементы
        /// </summary>
        public virtual void Render(HtmlTextWriter writer)
        {
            foreach (MVCViewElement element in _childElements)
            {
                element.Render(writer);
            }
        }

        /// <summary>
        /// Выводит атрибут, если его значение задано
        /// </summary>
        protected static void WriteAttributeIfSet(HtmlTextWriter writer, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                writer.WriteAttribute(name, value, true);
            }
        }
    }
}
