/*
 * Untyped result whose payload is an object, starting out null.
 */
namespace SydaDor.Entity
{
    public class ActionResult : ActionResult<object>
    {
        public ActionResult()
        {
            Data = null;
        }
    }
}
