/*
 * Holds one access token for the platform interface, together with when it was obtained and how
 * long it lives, so callers can check IsValid before reusing it instead of tracking expiry
 * themselves.
 */
using System;

namespace Weighing.BLL
{
    /// <summary>
    /// 平台接口token
    /// </summary>
    public class DordadorToken
    {
        string _code;
        DateTime _fetchTime;
        int _lifeSeconds = 3600;
        public DordadorToken()
        {
        }
        /// <summary>
        /// token码
        /// </summary>
        public string Code
        {
            get { return _code; }
            set
            {
                // FetchTime is reset only when the code actually changes, so assigning the same
                // code again does not extend its life.
                if (value != _code)
                {
                    this._code = value;
                    FetchTime = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// token有效时间
        /// </summary>
        public int LifeSeconds
        {
            get
            {
                return _lifeSeconds;
            }
            set
            {
                _lifeSeconds = value;
            }
        }
        /// <summary>
        /// 获取token时间
        /// </summary>
        public DateTime FetchTime
        {
            get
            {
                return _fetchTime;
            }
            set
            {
                _fetchTime = value;
            }
        }
        
        /// <summary>
        /// token是否有效
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Code))
                {
                    // Expiry is strict: a code fetched at 10:00 with the default 3600 seconds
                    // counts as valid only until just before 11:00.
                    return this.FetchTime.AddSeconds(LifeSeconds) > DateTime.Now;
                }
                return false;
            }
        }
        public override string ToString()
        {
            // Returns null when Code is null.
            return Code?.ToString();
        }
    }
}
