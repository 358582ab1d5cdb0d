// Stand-in for the Fenlalio framework's value node of short.
namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели для 16-битного целого
    /// </summary>
    public class Int16ValueNode : ValueNode<short?>
    {
    }
}
