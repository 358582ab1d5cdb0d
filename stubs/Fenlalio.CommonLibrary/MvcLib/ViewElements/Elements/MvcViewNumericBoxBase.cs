// Stand-in for the Fenlalio framework's base of the numeric boxes.
using System.Globalization;
using System.Web.UI;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Базовое числовое поле
    /// </summary>
    public abstract class MvcViewNumericBoxBase : MVCViewInputElement<DecimalValueNode>
    {
        /// <summary>
        /// Кол-во знаков после запятой
        /// </summary>
        public int? DecimalDigits { get; set; }

        /// <summary>
        /// Минимальное значение
        /// </summary>
        public decimal? MinValue { get; set; }

        /// <summary>
        /// Максимальное значение
        /// </summary>
        public decimal? MaxValue { get; set; }

        protected override string InputType
        {
            get { return "number"; }
        }

        protected override void WriteValueAttributes(HtmlTextWriter writer)
        {
            if (Value.HasValue)
            {
                string format = DecimalDigits.HasValue ? "F" + DecimalDigits.Value : "G";
                writer.WriteAttribute("value", Value.Value.Value.ToString(format, CultureInfo.InvariantCulture));
            }
            writer.WriteAttribute("step", "any");
            if (MinValue.HasValue)
            {
                writer.WriteAttribute("min", MinValue.Value.ToString(CultureInfo.InvariantCulture));
            }
            if (MaxValue.HasValue)
            {
                writer.WriteAttribute("max", MaxValue.Value.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
