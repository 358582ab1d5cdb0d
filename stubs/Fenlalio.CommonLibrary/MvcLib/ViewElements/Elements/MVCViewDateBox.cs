// Stand-in for the Fenlalio framework's date box.
using System.Globalization;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Поле даты
    /// </summary>
    public class MVCViewDateBox : MVCViewInputElement<DateTimeValueNode>
    {
        protected override string InputType
        {
            get { return "date"; }
        }

        protected override void WriteValueAttributes(HtmlTextWriter writer)
        {
            if (Value.HasValue)
            {
                writer.WriteAttribute("value", Value.Value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
        }
    }
}
