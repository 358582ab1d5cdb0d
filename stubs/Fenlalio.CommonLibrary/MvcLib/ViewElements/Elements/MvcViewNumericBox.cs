// Stand-in for the Fenlalio framework's numeric box.
namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements
{
    /// <summary>
    /// Числовое поле
    /// </summary>
    public class MvcViewNumericBox : MvcViewNumericBoxBase
    {
    }
}
