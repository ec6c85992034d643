// Stand-in for the Dordador weighing cloud that JalleLix (src/JalleLix) posts to at
// DordadorURL: "login" (form account/pwd) hands out a ticket; "upLoadWhnyWeighBill/<ticket>"
// (a weighing record) and "p_appUploadImage/<ticket>" (its pictures) take JSON objects of strings.
// Every answer is JalleLix's JSON { code, msg, data }: code 0 is success, and an unknown ticket
// gets msg "Please login", on which JalleLix logs in and posts again. Keeps what was received.
using System;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;

namespace DeviceServer
{
    public class DordadorCloud : HttpStandIn
    {
        private readonly HashSet<string> tickets = new HashSet<string>();
        /// <summary>The weighing records received (upLoadWhnyWeighBill), in order.</summary>
        public readonly List<Dictionary<string, string>> Records = new List<Dictionary<string, string>>();
        /// <summary>The picture uploads received (p_appUploadImage), in order.</summary>
        public readonly List<Dictionary<string, string>> Images = new List<Dictionary<string, string>>();
        /// <summary>The accounts that logged in, in order.</summary>
        public readonly List<string> Logins = new List<string>();

        public DordadorCloud(int port = 0) : base(port) { }

        protected override (int, string, string) Answer(string method, string path, string query, string contentType, string body)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string action = parts.Length > 0 ? parts[0] : "", ticket = parts.Length > 1 ? parts[1] : "";
            if (method != "POST") return (405, "text/plain", "POST only");
            lock (tickets)
            {
                switch (action)
                {
                    case "login":
                        var form = HttpUtility.ParseQueryString(body);
                        string issued = Guid.NewGuid().ToString("N");
                        tickets.Add(issued);
                        Logins.Add(form["account"]);
                        return Json(0, "success", issued);
                    case "upLoadWhnyWeighBill":
                    case "p_appUploadImage":
                        if (!tickets.Contains(ticket)) return Json(-1, "Please login", null);
                        var fields = JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
                        (action == "p_appUploadImage" ? Images : Records).Add(fields);
                        return Json(0, "success", null);
                    default:
                        return (404, "text/plain", "Unknown path " + path);
                }
            }
        }

        private static (int, string, string) Json(int code, string msg, object data)
        {
            return (200, "application/json", JsonConvert.SerializeObject(new { code, msg, data }));
        }
    }
}
