using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.Mvc.Marketplace.TenderingSupport.Models
{
    /// <summary>
    /// Узел модели с парой ключ/значение строки BusinessItem
    /// </summary>
    public class BusinessItemLineValueModelValueNode : ValueNode<BusinessItemLineValueModel>
    {
        public BusinessItemLineValueModelValueNode(BusinessItemLineValueModel value)
        {
            Value = value;
        }
    }
}
