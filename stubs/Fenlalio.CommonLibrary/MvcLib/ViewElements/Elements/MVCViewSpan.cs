// Stand-in for the Fenlalio framework's span.
using System.Web.UI;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Элемент span
    /// </summary>
    public class MVCViewSpan : MVCViewElement
    {
        public override void Render(HtmlTextWriter writer)
        {
            writer.WriteBeginTag("span");
            WriteAttributeIfSet(writer, "id", Id);
            writer.WriteAttribute("class", "FenlalioSpan");
            writer.Write(HtmlTextWriter.TagRightChar);
            base.Render(writer);
            writer.WriteEndTag("span");
        }
    }
}
