// Stand-in for the Fenlalio framework's value node of the tree model.
namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели, хранящий значение
    /// </summary>
    public class ValueNode<T>
    {
        /// <summary>
        /// Значение
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// Признак заданного значения
        /// </summary>
        public bool HasValue
        {
            get { return Value != null; }
        }
    }
}
