// Stand-in for the Fenlalio framework's named (value-bound) view element.
using System.Collections.Generic;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Triggers;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements
{
    /// <summary>
    /// Именованный элемент представления, связываемый со значением модели
    /// </summary>
    public class MVCViewNamedElement : MVCViewElement
    {
        private readonly BooleanValueNode _avoidValueBinding = new BooleanValueNode();
        private readonly List<MVCViewChangeTrigger> _onChange = new List<MVCViewChangeTrigger>();

        /// <summary>
        /// Имя элемента в форме
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Идентификатор переменной контекста
        /// </summary>
        public string ContextVarId { get; set; }

        /// <summary>
        /// Признак отказа от связывания значения с моделью
        /// </summary>
        public BooleanValueNode AvoidValueBinding
        {
            get { return _avoidValueBinding; }
        }

        /// <summary>
        /// Узел модели, с которым связано значение элемента
        /// </summary>
        public StringValueNode ValueNode { get; set; }

        /// <summary>
        /// Триггеры изменения значения
        /// </summary>
        public List<MVCViewChangeTrigger> OnChange
        {
            get { return _onChange; }
        }
    }
}
