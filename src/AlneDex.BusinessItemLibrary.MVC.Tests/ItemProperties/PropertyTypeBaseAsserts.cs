/*
 * Shared assertion for a binded view element: the element must exist, keep value binding
 * (AvoidValueBinding false), carry a ValueNode, and have a non-empty ContextVarId equal to the
 * given one.
 */
using NUnit.Framework;
using Fenlalio.CommonLibrary.MvcLib.ViewElements;
using Fenlalio.CommonLibrary.MvcLib.ViewElements.Elements;

namespace AlneDex.BusinessItemLibrary.MVC.Tests.ItemProperties
{
    public static class PropertyTypeBaseAsserts
    {
        #region Method

        public static void AssertCreatedPropertyBindedViewElement(MVCViewNamedElement element, string expectedContextVarId)
        {
            Assert.IsNotNull(element);

            Assert.IsFalse(element.AvoidValueBinding.Value.Value);
            Assert.IsNotNull(element.ValueNode);

            Assert.IsNotNullOrEmpty(element.ContextVarId);
            Assert.AreEqual(expectedContextVarId, element.ContextVarId);
        }

        #endregion
    }
}
