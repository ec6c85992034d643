/*
 * Deserialized reply of the upload API; UploadWeight treats code 200 as success and logs code with
 * msg.
 */
using System;
using System.Security.Policy;
using System.Web.UI;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using DateTime = System.DateTime;

namespace Customize.GarviTra
{
    public class WeightUploadResponse
    {
        public int code { get; set; }
        public string msg { get; set; }
        public object data { get; set; }
    }
}
