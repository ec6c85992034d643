/*
 * Wraps a UserParams under a property named _params, whose backing field is _userParams.
 */
namespace Weighing
{
    public class UserPayload
    {
        private UserParams _userParams;

        public UserParams _params
        {
            get
            {
                return this._userParams;
            }
            set
            {
                this._userParams = value;
            }
        }
    }
}
