/*
 * Holds an sid, a dateTime and a siteName, all as strings with no checks.
 */
using System;

namespace Customize.QuavaVan
{
    public class SendSiteHeartBean
    {
        private String _sid;

        public String sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// dateTime is kept as text, so its format is whatever the caller writes; nothing here
        /// parses it.
        /// </summary>
        private String _dateTime;

        public String dateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        private String _siteName;

        public String siteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        public SendSiteHeartBean() { }
    }
}
