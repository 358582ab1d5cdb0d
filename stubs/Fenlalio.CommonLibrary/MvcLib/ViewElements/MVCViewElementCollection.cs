// Stand-in for the Fenlalio framework's collection of view elements.
namespace Fenlalio.CommonLibrary.MvcLib.ViewElements
{
    /// <summary>
    /// Коллекция элементов представления
    /// </summary>
    public class MVCViewElementCollection : MVCViewElementCollection<MVCViewElement>
    {
    }
}
