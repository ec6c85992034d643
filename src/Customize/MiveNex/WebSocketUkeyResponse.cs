/*
 * Models one WebSocket message as four string fields: Data, ErrorInfo, SID and Type. Each is a
 * plain get/set over a private field, and nothing here parses, checks or fills them.
 */
using System;

namespace Customize.MiveNex
{
    /// <summary>
    /// 通过websocket传的格式
    /// </summary>
    public class WebSocketUkeyResponse
    {

        private string _Data;
        public string Data
        {
            get => _Data;
            set => _Data = value;
        }
        private string _ErrorInfo;
        public string ErrorInfo
        {
            get => _ErrorInfo;
            set => _ErrorInfo = value;
        }
        private string _SID;
        public string SID
        {
            get => _SID;
            set => _SID = value;
        }
        private string _Type;
        public string Type
        {
            get => _Type;
            set => _Type = value;
        }
    }
}
