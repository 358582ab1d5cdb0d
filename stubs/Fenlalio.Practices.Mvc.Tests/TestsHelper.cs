// Stand-in for Fenlalio's test helpers for view elements.
using System.IO;
using System.Text;
using System.Web.UI;

namespace Fenlalio.Practices.Mvc.Tests
{
    /// <summary>
    /// Вспомогательные методы тестов
    /// </summary>
    public static class TestsHelper
    {
        /// <summary>
        /// Создает HtmlTextWriter, пишущий в строку
        /// </summary>
        public static HtmlTextWriter CreateHtmlTextWriter()
        {
            StringBuilder stringBuilder;
            return CreateHtmlTextWriter(out stringBuilder);
        }

        /// <summary>
        /// Создает HtmlTextWriter, пишущий в stringBuilder
        /// </summary>
        public static HtmlTextWriter CreateHtmlTextWriter(out StringBuilder stringBuilder)
        {
            stringBuilder = new StringBuilder();
            return new HtmlTextWriter(new StringWriter(stringBuilder));
        }
    }
}
