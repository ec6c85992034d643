/*
 * Keeps an access code together with an expiry time set one hour after the code last changed. The
 * code counts as valid only while it is non-blank and that time has not yet passed.
 */
using System;
using Newtonsoft.Json;

namespace Customize.DalberaThai
{
    public class DalberaToken
    {
        private string code;
        private DateTime expireTime;
        public DalberaToken()
        {
         // A new instance already has an expiry an hour ahead, but it is not valid until a
         // non-blank code is set.
         this.expireTime = System.DateTime.Now.AddSeconds(3600d);
        }
        /// <summary>
        /// 授权码
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }

            set
            {
                // Only a changed value restarts the hour. Setting code X at time t expires at
                // t+3600s, and setting X again at t+1800s keeps the t+3600s expiry.
                if (value != this.code) 
                {
                    this.SetExpireTime(System.DateTime.Now.AddSeconds(3600d));
                }
                this.code = value;
            }
        }
        public DateTime ExpireTime
        {
            get
            {
                return this.expireTime;
            }
        }
        private void SetExpireTime(DateTime time)
        {
            this.expireTime = time;
        }
        [JsonIgnore]
        public bool IsValid
        {
            get
            {
                // Both conditions must hold; the comparison uses local time.
                return !string.IsNullOrWhiteSpace(this.code) && DateTime.Now < this.ExpireTime;
            }
        }
    }
}
