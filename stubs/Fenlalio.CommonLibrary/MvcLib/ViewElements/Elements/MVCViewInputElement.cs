// Stand-in for the Fenlalio framework's base of the input elements.
using System.Web.UI;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Поле ввода со значением узла модели
    /// </summary>
    public abstract class MVCViewInputElement<TValueNode> : MVCViewNamedElement where TValueNode : new()
    {
        private TValueNode _value = new TValueNode();

        /// <summary>
        /// Значение поля
        /// </summary>
        public TValueNode Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Тип поля ввода (атрибут type)
        /// </summary>
        protected abstract string InputType { get; }

        /// <summary>
        /// Выводит атрибуты значения поля
        /// </summary>
        protected abstract void WriteValueAttributes(HtmlTextWriter writer);

        public override void Render(HtmlTextWriter writer)
        {
            writer.WriteBeginTag("input");
            writer.WriteAttribute("type", InputType);
            WriteAttributeIfSet(writer, "id", Id);
            WriteAttributeIfSet(writer, "name", Name);
            WriteValueAttributes(writer);
            if (OnChange.Count > 0)
            {
                writer.WriteAttribute("onchange", string.Join(";", OnChange), true);
            }
            writer.Write(HtmlTextWriter.SelfClosingTagEnd);
        }
    }
}
