namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Вид десятичного значения
    /// </summary>
    public enum DecimalTypeEnum
    {
        None,
        Intermedium,
        Total
    }
}
