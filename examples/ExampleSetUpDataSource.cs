/*
 * Supplies fixed page settings to the line widget: four value nodes created once with their
 * defaults, and an Invoice sheet type. Each getter returns the same node instance for the life of
 * the object, so a change made to a node's Value through a property stays in effect for every
 * later reader.
 */
using AlneDex.Services.Marketplace.Contracts.DataSheet;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.BusinessItemLibrary.MVC.Example
{
    /// <summary>
    /// Настройки страницы примера: значения строки сохраняются, итоги с двумя знаками после запятой
    /// </summary>
    public class ExampleSetUpDataSource : IBusinessItemSetUpDataSource
    {
        private readonly Int16ValueNode _intermediumDecimalPlaces = new Int16ValueNode { Value = 4 };
        private readonly Int16ValueNode _totalsDecimalPlaces = new Int16ValueNode { Value = 2 };
        /// <summary>
        /// Because this flag is true, AddUpdateViewModelTrigger in PropertyTypeBase attaches an
        /// UpdateViewModel change trigger to each unbound element. Either flag being true would be
        /// enough for that.
        /// </summary>
        private readonly BooleanValueNode _saveBusinessItemLineValues = new BooleanValueNode { Value = true };
        private readonly BooleanValueNode _savePriceListBusinessItemLineValues = new BooleanValueNode { Value = false };

        public Int16ValueNode IntermediumDecimalPlaces
        {
            get { return _intermediumDecimalPlaces; }
        }

        public Int16ValueNode TotalsDecimalPlaces
        {
            get { return _totalsDecimalPlaces; }
        }

        public BooleanValueNode SaveBusinessItemLineValues
        {
            get { return _saveBusinessItemLineValues; }
        }

        public BooleanValueNode SavePriceListBusinessItemLineValues
        {
            get { return _savePriceListBusinessItemLineValues; }
        }

        public DataSheetTypeDataContract GetSheetType()
        {
            return DataSheetTypeDataContract.Invoice;
        }
    }
}
