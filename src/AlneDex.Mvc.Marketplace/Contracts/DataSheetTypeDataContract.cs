namespace AlneDex.Services.Marketplace.Contracts.DataSheet
{
    /// <summary>
    /// Тип документа
    /// </summary>
    public enum DataSheetTypeDataContract
    {
        Invoice
    }
}
