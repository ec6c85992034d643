/*
 * Holds the JSON reply envelope of the logistics API and the cached access token that NorveZo
 * reuses between calls; setting Token.Code also sets when IsValid turns false.
 */
using System;

namespace Customize.Cyrolio
{
    public class Response
    {
        /// <summary>
        /// 状态码，成功=0，失败=1
        /// </summary>
        private int _code = -1;

        /// <summary>
        /// 失败描述
        /// </summary>
        private string _msg;

        /// <summary>
        /// 数据
        /// </summary>
        private object _data;

        /// <summary>
        /// Starts at -1 rather than 0, so a reply whose JSON has no code field fails the callers'
        /// code == 0 checks.
        /// </summary>
        public int code
        {
            get => _code;
            set => _code = value;
        }

        public string msg
        {
            get => _msg;
            set => _msg = value;
        }

        /// <summary>
        /// Typed object because the login reply carries the token here, which GetToken reads with
        /// ToString.
        /// </summary>
        public object data
        {
            get => _data;
            set => _data = value;
        }
    }

    public class Token
    {
        private string _token;
        private DateTime _expireTime;

        /// <summary>
        /// 授权码
        /// </summary>
        public string Code
        {
            get => _token;
            // Each assignment restarts the clock: a non-blank value stays valid for 1800 seconds,
            // while a blank one puts the expiry one second in the past.
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    ExpireTime = DateTime.Now.AddSeconds(-1);
                }
                else
                {
                    ExpireTime = DateTime.Now.AddSeconds(1800); 
                }
                _token = value;
            }
        }

        public DateTime ExpireTime
        {
            get => _expireTime;
            private set => _expireTime = value;
        }

        /// <summary>
        /// E.g. a token set at 10:00:00 is valid until just before 10:30:00.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return !string.IsNullOrWhiteSpace(Code) && DateTime.Now < ExpireTime;
            }
        }
    }
}
