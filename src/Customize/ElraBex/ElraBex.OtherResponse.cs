/*
 * Reply envelope whose body is a boolean rather than an object.
 */
namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class OtherResponse : Response
        {
            public bool body;
        }
    }
}
