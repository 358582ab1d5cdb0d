namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Тип документа
    /// </summary>
    public enum DocumentsType
    {
        Invoice,
        ObrovelMarketplace
    }
}
