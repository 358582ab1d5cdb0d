using AlneDex.Services.Marketplace.Contracts.DataSheet;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.BusinessItemLibrary.MVC.Tests
{
    /// <summary>
    /// Класс для передачи настроек интерфейса обработки тел сообщения BusinessItemModel
    /// </summary>
    public class TestSetUpDataSource : IBusinessItemSetUpDataSource
    {
        /// <summary>
        /// Null means no document type is chosen; nothing here sets a default.
        /// </summary>
        private DocumentsType? _documentType = null;
        /// <summary>
        /// Тип документа
        /// </summary>
        public DocumentsType? Document
        {
            get { return _documentType; }
            set { _documentType = value; }
        }

        /// <summary>
        /// Readonly nodes are created once per instance and never replaced. Values change through
        /// the node itself, so references taken earlier stay current.
        /// </summary>
        private readonly Int16ValueNode _intermediumDecimalPlaces = new Int16ValueNode();

        /// <summary>
        /// Кол-во знаков после запятой для промежуточных значений
        /// </summary>
        public Int16ValueNode IntermediumDecimalPlaces
        {
            get { return _intermediumDecimalPlaces; }
        }

        private readonly Int16ValueNode _totalsDecimalPlaces = new Int16ValueNode();

        /// <summary>
        /// Кол-во знаков после запятой для итоговых значений
        /// </summary>
        public Int16ValueNode TotalsDecimalPlaces
        {
            get { return _totalsDecimalPlaces; }
        }

        private readonly BooleanValueNode _saveBusinessItemLineValues = new BooleanValueNode();
        /// <summary>
        /// Признак сохранения значений текщего BusinessItemModel
        /// </summary>
        public BooleanValueNode SaveBusinessItemLineValues
        {
            get { return _saveBusinessItemLineValues; }
        }

        private readonly BooleanValueNode _savePriceListBusinessItemLineValues = new BooleanValueNode();
        /// <summary>
        /// Признак сохранения значений прайслиста для текщего BusinessItemModel
        /// </summary>
        public BooleanValueNode SavePriceListBusinessItemLineValues
        {
            get { return _savePriceListBusinessItemLineValues; }
        }

        /// <summary>
        /// Not readonly and has a setter, so the node can be swapped out, even for null. Code
        /// holding the old instance then stops seeing changes.
        /// </summary>
        private StringValueNode _unitsOfMeasurementListCode = new StringValueNode();
        /// <summary>
        /// Код справочника единиц измерения
        /// </summary>
        public StringValueNode UnitsOfMeasurementListCode
        {
            get { return _unitsOfMeasurementListCode; }
            set { _unitsOfMeasurementListCode = value; }
        }

        /// <summary>
        /// ProfileDocument.UniqueName - уникального имени ProfileDocument-а
        /// </summary>
        private readonly StringValueNode _profileDocumentUniqueName = new StringValueNode();
        /// <summary>
        /// ProfileDocument.UniqueName - уникального имени ProfileDocument-а
        /// </summary>
        public StringValueNode ProfileDocumentUniqueName
        {
            get { return _profileDocumentUniqueName; }
        }

        /// <summary>
        /// ProfileDocument.State - статуса ProfileDocument-а
        /// </summary>
        private readonly StringValueNode _profileDocumentSate = new StringValueNode();
        /// <summary>
        /// ProfileDocument.State - статуса ProfileDocument-а
        /// </summary>
        public StringValueNode ProfileDocumentSate
        {
            get { return _profileDocumentSate; }
        }

        /// <summary>
        /// ProcedureProfile.UniqueName - уникального имени ProcedureProfile-а
        /// </summary>
        private readonly StringValueNode _procedureProfileUniqueName = new StringValueNode();
        /// <summary>
        /// ProcedureProfile.UniqueName - уникального имени ProcedureProfile-а
        /// </summary>
        public StringValueNode ProcedureProfileUniqueName
        {
            get { return _procedureProfileUniqueName; }
        }

        /// <summary>
        /// Код справочника категорий
        /// </summary>
        public StringValueNode CategoryRefDataCode
        {
            // Has no initializer, so this stays null until assigned, unlike the other nodes, which
            // are created eagerly.
            get; set;
        }

        #region IBusinessItemSetUpDataSource

        /// <summary>
        /// Возвращает тип документа
        /// </summary>
        public DataSheetTypeDataContract GetSheetType()
        {
            // Always reports Invoice, whatever Document holds; the two are not linked.
            return DataSheetTypeDataContract.Invoice;
        }

        #endregion
    }
}
