namespace AlneDex.Services.Marketplace.Contracts.TenderingSupport
{
    /// <summary>
    /// Владелец вопроса (тип PIM) элемента BusinessItem
    /// </summary>
    public enum BusinessItemPimTypeDataContract
    {
        BusinessItem,
        BusinessItemLine,
        BusinessItemAttributePriceBaseQuantity,
        Buyer,
        Questionnaire
    }
}
