// Stand-in for the Fenlalio framework's value node of a string.
namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели для строки
    /// </summary>
    public class StringValueNode : ValueNode<string>
    {
        public StringValueNode()
        {
        }

        public StringValueNode(string value)
        {
            Value = value;
        }
    }
}
