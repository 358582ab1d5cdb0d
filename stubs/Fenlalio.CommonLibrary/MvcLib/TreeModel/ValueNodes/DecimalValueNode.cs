// Stand-in for the Fenlalio framework's value node of decimal.
namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели для десятичного числа
    /// </summary>
    public class DecimalValueNode : ValueNode<decimal?>
    {
    }
}
