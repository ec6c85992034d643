using System.Collections.Generic;
using Customize.XianWeiBangCheng;

namespace Customize.纤维磅秤项目
{
    /// <summary>
    /// Reply of the MES work-order list: code 200 with the orders in data.
    /// </summary>
    public class MoListResponse
    {
        public int code { get; set; }

        public string msg { get; set; }

        public List<MoInfo> data { get; set; }
    }

    /// <summary>
    /// Request that adds storage entries (入库单) to the MES.
    /// </summary>
    public class AddMmRequest
    {
        public string comp { get; set; }

        public string token { get; set; }

        public List<MmInfo> data { get; set; }
    }

    /// <summary>
    /// Reply of the storage-entry request: code 200 when accepted.
    /// </summary>
    public class AddMmResponse
    {
        public int code { get; set; }

        public string msg { get; set; }
    }
}
