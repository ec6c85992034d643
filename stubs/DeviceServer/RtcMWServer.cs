// Stand-in for the rtcMW database middleware that Http_rtcMW (src/http_rtcMW) talks to when
// DatabaseModel is not "Local": GET /rest/user/login (db_name, user_name, password) hands out a
// token and an app secret; /rest/db/opensql and /rest/db/execsql (token, data = JSON
// { db_name, sql }, sign_method, timestamp, sign) run the SQL on a SQLite file and answer the
// rows with their column names, or the number of rows changed; /rest/user/logout ends the token.
// The sign is checked as the client makes it (TOP style: md5 of secret + sorted key/value pairs
// + secret, or HMAC-MD5 keyed by the secret), since the login answers check_sign true.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeviceServer
{
    public class RtcMWServer : HttpStandIn
    {
        private readonly string databasePath;
        private readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        /// <summary>The account that may log in; null lets any account in.</summary>
        public string UserName, Password;
        /// <summary>Every SQL text run, in order.</summary>
        public readonly List<string> Statements = new List<string>();

        public RtcMWServer(string databasePath, int port = 0) : base(port)
        {
            this.databasePath = databasePath;
        }

        protected override (int, string, string) Answer(string method, string path, string query, string contentType, string body)
        {
            NameValueCollection parameters = HttpUtility.ParseQueryString(query);
            lock (sessions)
            {
                switch (path)
                {
                    case "/rest/user/login":
                        if (UserName != null && (parameters["user_name"] != UserName || parameters["password"] != Password))
                            return Json(new { status = 1, message = "用户名或密码错误" });
                        string token = Guid.NewGuid().ToString("N"), secret = Guid.NewGuid().ToString("N");
                        sessions[token] = secret;
                        return Json(new { status = 0, message = "", token, expire_time = DateTime.Now.AddHours(1), app_secret = secret, db_access_mode = 0, check_sign = true });
                    case "/rest/user/logout":
                        sessions.Remove(parameters["token"] ?? "");
                        return Json(new { status = 0, message = "" });
                    case "/rest/db/opensql":
                    case "/rest/db/execsql":
                        if (!sessions.TryGetValue(parameters["token"] ?? "", out string appSecret))
                            return Json(new { status = 2, message = "会话无效" });
                        if (parameters["sign"] != Sign(parameters, appSecret, parameters["sign_method"]))
                            return Json(new { status = 3, message = "签名错误" });
                        string sql = (string)JObject.Parse(parameters["data"])["sql"];
                        Statements.Add(sql);
                        try
                        {
                            return path == "/rest/db/opensql" ? Open(sql) : Exec(sql);
                        }
                        catch (SQLiteException ex)
                        {
                            return Json(new { status = 4, message = ex.Message });
                        }
                    default:
                        return (404, "text/plain", "Unknown path " + path);
                }
            }
        }

        private (int, string, string) Open(string sql)
        {
            var table = new DataTable();
            using (var connection = new SQLiteConnection("data source=" + databasePath))
            using (var adapter = new SQLiteDataAdapter(sql, connection))
                adapter.Fill(table);
            var meta = table.Columns.Cast<DataColumn>().Select(c => new { field_name = c.ColumnName, data_type = c.DataType.Name, size = c.MaxLength }).ToArray();
            var data = table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v is DBNull ? null : v).ToArray()).ToArray();
            return Json(new { status = 0, message = "", count = data.Length, total = data.Length, meta, data });
        }

        private (int, string, string) Exec(string sql)
        {
            using (var connection = new SQLiteConnection("data source=" + databasePath))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                return Json(new { status = 0, message = "", rows_affected = command.ExecuteNonQuery() });
            }
        }

        private static string Sign(NameValueCollection parameters, string secret, string signMethod)
        {
            var query = new StringBuilder();
            if (signMethod == "md5") query.Append(secret);
            foreach (string key in parameters.AllKeys.Where(k => k != "sign").OrderBy(k => k, StringComparer.Ordinal))
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(parameters[key])) query.Append(key).Append(parameters[key]);
            byte[] bytes;
            if (signMethod == "md5")
            {
                query.Append(secret);
                using (var md5 = MD5.Create()) bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            }
            else
            {
                using (var hmac = new HMACMD5(Encoding.UTF8.GetBytes(secret))) bytes = hmac.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            }
            return string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private static (int, string, string) Json(object answer)
        {
            return (200, "application/json", JsonConvert.SerializeObject(answer));
        }
    }
}
