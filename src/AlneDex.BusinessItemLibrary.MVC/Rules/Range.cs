using System;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Правило диапазона числового свойства
    /// </summary>
    public class Range
    {
        /// <summary>
        /// Минимальное значение
        /// </summary>
        public decimal Min { get; set; }

        /// <summary>
        /// Признак заданного Min
        /// </summary>
        public bool MinSpecified { get; set; }

        /// <summary>
        /// Максимальное значение
        /// </summary>
        public decimal Max { get; set; }

        /// <summary>
        /// Признак заданного Max
        /// </summary>
        public bool MaxSpecified { get; set; }

        /// <summary>
        /// Задает MinValue и MaxValue элемента, если они заданы
        /// </summary>
        public void AddRuleToElement(MvcViewNumericBoxBase element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            if (MinSpecified)
                element.MinValue = Min;
            if (MaxSpecified)
                element.MaxValue = Max;
        }
    }
}
