// Stand-in for the Fenlalio framework's table cell.
using System.Globalization;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Ячейка таблицы
    /// </summary>
    public class MVCViewTableCell : MVCViewElement
    {
        private readonly Int32ValueNode _columnSpan = new Int32ValueNode();

        /// <summary>
        /// Кол-во объединяемых столбцов
        /// </summary>
        public Int32ValueNode ColumnSpan
        {
            get { return _columnSpan; }
        }

        /// <summary>
        /// CSS-классы ячейки
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// Ширина ячейки
        /// </summary>
        public string Width { get; set; }

        public override void Render(HtmlTextWriter writer)
        {
            writer.WriteBeginTag("td");
            WriteAttributeIfSet(writer, "id", Id);
            WriteAttributeIfSet(writer, "class", CssClass);
            if (_columnSpan.HasValue)
            {
                writer.WriteAttribute("colspan", _columnSpan.Value.Value.ToString(CultureInfo.InvariantCulture));
            }
            WriteAttributeIfSet(writer, "width", Width);
            writer.Write(HtmlTextWriter.TagRightChar);
            if (ChildElements.Count == 0)
            {
                writer.Write("&nbsp;");
            }
            base.Render(writer);
            writer.WriteEndTag("td");
        }
    }
}
