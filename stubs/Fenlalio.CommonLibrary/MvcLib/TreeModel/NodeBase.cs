// Stand-in for the Fenlalio framework's tree node.
using System.Collections.Generic;

namespace Fenlalio.CommonLibrary.MvcLib.TreeModel
{
    /// <summary>
    /// Узел дерева модели с дочерними узлами
    /// </summary>
    public class NodeBase<T>
    {
        private readonly List<T> _childNodes = new List<T>();

        /// <summary>
        /// Дочерние узлы
        /// </summary>
        public List<T> ChildNodes
        {
            get { return _childNodes; }
        }

        /// <summary>
        /// Добавляет дочерний узел
        /// </summary>
        public void AddChildNode(T node)
        {
            _childNodes.Add(node);
        }
    }
}
