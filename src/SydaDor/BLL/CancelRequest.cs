namespace SydaDor.BLL
{
    /// <summary>
    /// Request body for cancelling an order, identified by sn, using the key and terminal number
    /// that activation returned.
    /// </summary>
    public class CancelRequest
    {
        /// <summary>
        /// Fields default to empty strings, so omitted values serialize as "".
        /// </summary>
        private string _terminal_key = string.Empty;
        //const string terminal_key	设备 Key 设备激活获取的 Key
        public string terminal_key { get => _terminal_key; set => _terminal_key = value; }

        private string _terminal_sn = string.Empty;
        //const string terminal_sn	设备编号 在窝赛系统中的唯一标识设备的编号
        public string terminal_sn { get => _terminal_sn; set => _terminal_sn = value; }

        private string _sn = string.Empty;
        //sn	订单编号 需要取消的订单编号
        public string sn { get => _sn; set => _sn = value; }


        private string _clientsn = string.Empty;
        //const string client_sn	请求系统流水号 客户端流水号
        public string client_sn { get => _clientsn; set => _clientsn = value; }

    }
}
