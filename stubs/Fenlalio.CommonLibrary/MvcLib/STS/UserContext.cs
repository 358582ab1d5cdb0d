// Stand-in for the Fenlalio framework's context of the signed-in user.
using Fenlalio.CommonLibrary.SOA;

namespace Fenlalio.CommonLibrary.MvcLib.STS
{
    /// <summary>
    /// Контекст текущего пользователя
    /// </summary>
    public class UserContext : IRequestCaller
    {
        private readonly string _hostAddress;
        private readonly string _login;
        private readonly string _userName;
        private readonly string _applicationName;

        public UserContext(string hostAddress, string login, string userName, string applicationName)
        {
            _hostAddress = hostAddress;
            _login = login;
            _userName = userName;
            _applicationName = applicationName;
        }

        /// <summary>
        /// Контекст пользователя текущего запроса
        /// </summary>
        public static UserContext CurrentUserContext { get; set; }

        /// <summary>
        /// Код культуры пользователя
        /// </summary>
        public string CultureCode { get; set; }
    }
}
