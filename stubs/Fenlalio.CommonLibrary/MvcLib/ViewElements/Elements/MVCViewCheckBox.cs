// Stand-in for the Fenlalio framework's check box.
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Флажок
    /// </summary>
    public class MVCViewCheckBox : MVCViewInputElement<BooleanValueNode>
    {
        protected override string InputType
        {
            get { return "checkbox"; }
        }

        protected override void WriteValueAttributes(HtmlTextWriter writer)
        {
            if (Value.Value == true)
            {
                writer.WriteAttribute("checked", "checked");
            }
        }
    }
}
