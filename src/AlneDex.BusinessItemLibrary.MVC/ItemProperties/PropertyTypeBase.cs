namespace AlneDex.BusinessItemLibrary.MVC
{
    /// <summary>
    /// Свойство строки BusinessItem
    /// </summary>
    public class PropertyTypeBase : PropertyTypeBaseGenerated
    {
    }
}
