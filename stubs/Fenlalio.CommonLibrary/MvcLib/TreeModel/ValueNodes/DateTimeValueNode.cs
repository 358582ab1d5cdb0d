// Stand-in for the Fenlalio framework's value node of a date and time.
using System;

namespace Fenlalio.CommonLibrary.MvcLib.TreeModel.ValueNodes
{
    /// <summary>
    /// Узел модели для даты и времени
    /// </summary>
    public class DateTimeValueNode : ValueNode<DateTime?>
    {
    }
}
