/*
 * Declares an empty concrete controller deriving from MVCControllerBase, adding no members of its
 * own.
 */
using AlneDex.Mvc.Marketplace;

namespace AlneDex.BusinessItemLibrary.MVC.Tests
{
    public class TestController : Fenlalio.CommonLibrary.MvcLib.Controllers.MVCControllerBase
    {
    }
}
