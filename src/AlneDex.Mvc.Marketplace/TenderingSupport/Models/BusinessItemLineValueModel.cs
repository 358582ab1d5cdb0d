using Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes;

namespace AlneDex.Mvc.Marketplace.TenderingSupport.Models
{
    /// <summary>
    /// Пара ключ/значение строки BusinessItem
    /// </summary>
    public class BusinessItemLineValueModel
    {
        private readonly StringValueNode _key = new StringValueNode();
        private readonly StringValueNode _value = new StringValueNode();

        /// <summary>
        /// Ключ (имя свойства)
        /// </summary>
        public StringValueNode Key
        {
            get { return _key; }
        }

        /// <summary>
        /// Значение свойства
        /// </summary>
        public StringValueNode Value
        {
            get { return _value; }
        }
    }
}
