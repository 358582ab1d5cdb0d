using System;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Правила числового свойства: кол-во знаков после запятой
    /// </summary>
    public class NumericRules
    {
        /// <summary>
        /// Вид десятичного значения
        /// </summary>
        public DecimalTypeEnum DecimalType { get; set; }

        /// <summary>
        /// Задает DecimalDigits элемента из настроек в зависимости от DecimalType
        /// </summary>
        public void ApplyDecimalRulesToElement(MvcViewNumericBoxBase element, IBusinessItemSetUpDataSource setUpDataSource)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            if (setUpDataSource == null)
                throw new ArgumentNullException("setUpDataSource");

            if (DecimalType == DecimalTypeEnum.Intermedium)
                element.DecimalDigits = setUpDataSource.IntermediumDecimalPlaces.Value;
            else if (DecimalType == DecimalTypeEnum.Total)
                element.DecimalDigits = setUpDataSource.TotalsDecimalPlaces.Value;
        }
    }
}
