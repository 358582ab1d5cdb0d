using AlneDex.Services.Marketplace.Contracts.DataSheet;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Интерфейс передачи настроек обработки тел сообщения BusinessItemModel
    /// </summary>
    public interface IBusinessItemSetUpDataSource
    {
        /// <summary>
        /// Кол-во знаков после запятой для промежуточных значений
        /// </summary>
        Int16ValueNode IntermediumDecimalPlaces { get; }

        /// <summary>
        /// Кол-во знаков после запятой для итоговых значений
        /// </summary>
        Int16ValueNode TotalsDecimalPlaces { get; }

        /// <summary>
        /// Признак сохранения значений текщего BusinessItemModel
        /// </summary>
        BooleanValueNode SaveBusinessItemLineValues { get; }

        /// <summary>
        /// Признак сохранения значений прайслиста для текщего BusinessItemModel
        /// </summary>
        BooleanValueNode SavePriceListBusinessItemLineValues { get; }

        /// <summary>
        /// Возвращает тип документа
        /// </summary>
        DataSheetTypeDataContract GetSheetType();
    }
}
