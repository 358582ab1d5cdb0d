// Stand-in for the Fenlalio framework's date-time box.
using System.Globalization;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Поле даты и времени
    /// </summary>
    public class MVCViewDateTimeBox : MVCViewInputElement<DateTimeValueNode>
    {
        protected override string InputType
        {
            get { return "datetime-local"; }
        }

        protected override void WriteValueAttributes(HtmlTextWriter writer)
        {
            if (Value.HasValue)
            {
                writer.WriteAttribute("value", Value.Value.Value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
            }
        }
    }
}
