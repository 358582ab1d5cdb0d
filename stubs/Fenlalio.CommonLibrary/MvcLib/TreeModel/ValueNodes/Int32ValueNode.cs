// Stand-in for the Fenlalio framework's value node of int.
namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели для 32-битного целого
    /// </summary>
    public class Int32ValueNode : ValueNode<int?>
    {
    }
}
