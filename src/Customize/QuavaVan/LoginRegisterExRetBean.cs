/*
 * Holds a siteId, an sid and a list of CRITERIONS as plain settable properties that start null and
 * are never checked or filled here.
 */
using System;
using System.Collections.Generic;

namespace Customize.QuavaVan
{
    public class LoginRegisterExRetBean
    {
        /// <summary>
        /// The getter returns this same list object, not a copy.
        /// </summary>
        private List<CRITERIONS> _infoList;
        private String _siteId;

        public String siteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }
        private String _sid;

        public String sid
        {
            get { return _sid; }
            set { _sid = value; }
        }

        public List<CRITERIONS> infoList
        {
            get { return _infoList; }
            set { _infoList = value; }
        }
        public LoginRegisterExRetBean() { }

    }
}
