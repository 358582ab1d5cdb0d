// Stand-in for the Fenlalio framework's caller of a request.
namespace Fenlalio.CommonLibrary.SOA
{
    /// <summary>
    /// Вызывающий запрос пользователь
    /// </summary>
    public interface IRequestCaller
    {
        /// <summary>
        /// Код культуры пользователя
        /// </summary>
        string CultureCode { get; }
    }
}
