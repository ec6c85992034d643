/*
 * Caches the bearer value; EnsureToken requests a new one when Code is blank or ExpireTime has
 * passed.
 */
using System;

namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class Token
        {
            private string _code;

            /// <summary>
            /// Already 29 minutes out before any code exists; EnsureToken still fetches because
            /// Code is blank.
            /// </summary>
            private DateTime _expireTime = DateTime.Now.AddMinutes(29.0);

            public string Code
            {
                get
                {
                    return _code;
                }
                set
                {
                    // Only a changed value restarts the 29-minute window; assigning the same value
                    // leaves ExpireTime as it was.
                    if (value != _code)
                    {
                        _code = value;
                        ExpireTime = DateTime.Now.AddMinutes(29.0);
                    }
                }
            }

            public DateTime ExpireTime { get => _expireTime; set => _expireTime = value; }
        }
    }
}
