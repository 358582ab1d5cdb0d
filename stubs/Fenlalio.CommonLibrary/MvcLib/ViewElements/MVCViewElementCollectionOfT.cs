// Stand-in for the Fenlalio framework's typed collection of view elements.
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements
{
    /// <summary>
    /// Типизированная коллекция элементов представления
    /// </summary>
    public class MVCViewElementCollection<T> : List<T> where T : MVCViewElement
    {
    }
}
