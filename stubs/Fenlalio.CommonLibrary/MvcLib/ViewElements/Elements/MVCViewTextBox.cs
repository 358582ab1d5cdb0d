// Stand-in for the Fenlalio framework's text box.
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Текстовое поле
    /// </summary>
    public class MVCViewTextBox : MVCViewInputElement<StringValueNode>
    {
        public MVCViewTextBox()
        {
        }

        public MVCViewTextBox(string id)
        {
            Id = id;
        }

        protected override string InputType
        {
            get { return "text"; }
        }

        protected override void WriteValueAttributes(HtmlTextWriter writer)
        {
            WriteAttributeIfSet(writer, "value", Value.Value);
        }
    }
}
