// Stand-in for the Fenlalio framework's value node of bool.
namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели для логического значения
    /// </summary>
    public class BooleanValueNode : ValueNode<bool?>
    {
    }
}
