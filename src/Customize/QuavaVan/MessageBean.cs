/*
 * Holds a userName, cmd, clientType, sessionID and a DeviceStatus payload as plain settable
 * properties with no checks or other logic.
 */
using System;

namespace Customize.QuavaVan
{
    public class MessageBean
    {
        private String _userName;

        public String userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        /// <summary>
        /// Starts as Cmd.DEVICE_PUSH, so a new instance carries that command unless a caller sets
        /// cmd; the other fields start null.
        /// </summary>
        private String _cmd = Cmd.DEVICE_PUSH;

        public String cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        private String _clientType;

        public String clientType
        {
            get { return _clientType; }
            set { _clientType = value; }
        }

        private String _sessionID;

        public String sessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }
        private DeviceStatus _data;

        public DeviceStatus data
        {
            get { return _data; }
            set { _data = value; }
        }

    }
}
