using AlneDex.Services.Marketplace.Contracts.TenderingSupport;
using Fenlalio.CommonLibrary.MvcLib.TreeModel;
using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.Mvc.Marketplace.TenderingSupport.Models
{
    /// <summary>
    /// Строка BusinessItem: идентификатор и пары ключ/значение
    /// </summary>
    public interface IBusinessItemLineDataSource
    {
        /// <summary>
        /// Идентификатор строки
        /// </summary>
        StringValueNode Identifier { get; }

        /// <summary>
        /// Значения строки
        /// </summary>
        ValueNode<NodeBase<BusinessItemLineValueModelValueNode>> Values { get; }

        /// <summary>
        /// Имя экранной конфигурации
        /// </summary>
        StringValueNode ScreenConfigurationName { get; }

        /// <summary>
        /// Владелец вопроса
        /// </summary>
        ValueNode<BusinessItemPimTypeDataContract?> QuestionOwner { get; }
    }
}
