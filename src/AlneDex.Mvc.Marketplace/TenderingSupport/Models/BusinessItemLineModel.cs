/*
 * Holds one BusinessItem line as tree-model value nodes: an identifier, a screen configuration
 * name, a question owner and a node of key/value pairs. Each node is created once with the
 * instance and exposed through a getter-only property, so callers read or set the contents of the
 * nodes rather than replacing them.
 */
using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.Mvc.Marketplace.TenderingSupport.Models
{
    /// <summary>
    /// Модель строки BusinessItem
    /// </summary>
    public class BusinessItemLineModel : IBusinessItemLineDataSource
    {
        private readonly StringValueNode _identifier = new StringValueNode();
        /// <summary>
        /// Each child wraps one BusinessItemLineValueModel, so a line's property names and values
        /// sit here as key/value pairs.
        /// </summary>
        private readonly ValueNode<NodeBase<BusinessItemLineValueModelValueNode>> _values = new ValueNode<NodeBase<BusinessItemLineValueModelValueNode>>();
        private readonly StringValueNode _screenConfigurationName = new StringValueNode();
        /// <summary>
        /// Nullable, so a line can have no question owner.
        /// </summary>
        private readonly ValueNode<BusinessItemPimTypeDataContract?> _questionOwner = new ValueNode<BusinessItemPimTypeDataContract?>();

        /// <summary>
        /// Идентификатор строки
        /// </summary>
        public StringValueNode Identifier
        {
            // The same node instance is returned on every call.
            get { return _identifier; }
        }

        /// <summary>
        /// Значения строки
        /// </summary>
        public ValueNode<NodeBase<BusinessItemLineValueModelValueNode>> Values
        {
            get { return _values; }
        }

        /// <summary>
        /// Имя экранной конфигурации
        /// </summary>
        public StringValueNode ScreenConfigurationName
        {
            get { return _screenConfigurationName; }
        }

        /// <summary>
        /// Владелец вопроса
        /// </summary>
        public ValueNode<BusinessItemPimTypeDataContract?> QuestionOwner
        {
            get { return _questionOwner; }
        }
    }
}
