// Stand-in for the Fenlalio framework's trigger that calls a controller action on a change.
using System.Collections.Generic;
using System.Web;

namespace Fenlalio.CommonLibrary.MvcLib.ViewElements.Triggers
{
    /// <summary>
    /// Триггер изменения, вызывающий действие контроллера
    /// </summary>
    public class MVCViewChangeTrigger
    {
        private readonly Dictionary<string, string> _arguments = new Dictionary<string, string>();

        public MVCViewChangeTrigger(string actionName)
        {
            ActionName = actionName;
        }

        /// <summary>
        /// Имя вызываемого действия контроллера
        /// </summary>
        public string ActionName { get; private set; }

        /// <summary>
        /// Аргументы, передаваемые действию
        /// </summary>
        public Dictionary<string, string> Arguments
        {
            get { return _arguments; }
        }

        /// <summary>
        /// Скрипт вызова действия
        /// </summary>
        public override string ToString()
        {
            List<string> arguments = new List<string>();
            foreach (KeyValuePair<string, string> argument in _arguments)
            {
                arguments.Add(argument.Key + ": '" + HttpUtility.JavaScriptStringEncode(argument.Value) + "'");
            }
            return "Fenlalio.callAction('" + ActionName + "', {" + string.Join(", ", arguments) + "})";
        }
    }
}
