// Stand-in for the Fenlalio framework's base MVC controller.
using Fenlalio.CommonLibrary.MvcLib.STS;

namespace Fenlalio.CommonLibrary.MvcLib.Controllers
{
    /// <summary>
    /// Базовый контроллер
    /// </summary>
    public class MVCControllerBase
    {
        /// <summary>
        /// Контекст пользователя текущего запроса
        /// </summary>
        public UserContext CurrentUserContext
        {
            get { return UserContext.CurrentUserContext; }
        }
    }
}
