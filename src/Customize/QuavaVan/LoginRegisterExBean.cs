/*
 * Holds an sid and a siteName as plain settable strings with no checks; a new instance has both
 * null until a caller assigns them.
 */
using System;

namespace Customize.QuavaVan
{
    public class LoginRegisterExBean
    {
        private String _sid;

        public String sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private String _siteName;

        public String siteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }
        public LoginRegisterExBean() { }

    }
}
