/*
 * Runs SQL against a remote database service over HTTP and returns the outcome as a DataSet.
 * Select and Execute each log in with the caller's credentials to get a token and an app secret.
 * They then sign and send one SQL request and log out. Every result passes back through JSON
 * deserialization helpers that turn any parse failure into null. Failures never throw to the
 * caller: they come back as a DataSet holding one "Error" table with Error, Code and Message
 * columns and a single row.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Text;


namespace http_rtcMW
{
    /// <summary>
    /// Holds no fields, so each call to Select or Execute is self-contained and shares no state
    /// with other calls.
    /// </summary>
    public class Http_rtcMW
    {
        /// <summary>
        /// Returns either an "Error" table, or a "data" table (index 0) of query rows plus an
        /// "info" table holding the server's total.
        /// </summary>
        public DataSet Select(string[] param)
        {
            DataSet ds = new DataSet();

            //↓↓↓登录服务↓↓↓
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The param layout is shared with Execute: 0 database, 1 user, 2 password, 3 host, 4
            // port, 5 SQL data, 6 sign method.
            dic.Add("db_name", param[0]);
            dic.Add("user_name", param[1]);
            dic.Add("password", param[2]);

            // Credentials travel as query-string values on a GET request, escaped by Get.
            string result = Get(("http://" + param[3] + ":" + param[4] + "/rest/user/login"), dic);
            // Get returns null when the request itself failed, including when the server answered
            // with an HTTP error status.
            if (result == null)
            {
                // The error table always has the same three columns, and each failure branch adds
                // exactly one row to it.
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("登录失败", "", "登录时网络连接异常");
                return ds;
            }
            JsonToObject.Login login = GetLoginobject(result);//解析登录服务获取的json数据
            if (login == null)
            {
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("登录失败", "", "登录数据解析异常");
                return ds;
            }
            // The code treats status 0 as success. Any other status is reported with the server's
            // own code and message.
            if (login.status != 0)
            {
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("登录失败", login.status.ToString(), login.message);

                return ds;
            }


            //↓↓↓数据库查询服务↓↓↓

            dic = new Dictionary<string, string>();
            dic.Add("token", login.token);
            dic.Add("data", param[5]);
            dic.Add("sign_method", param[6]);
            // Uses local time, with a 24-hour clock and no time-zone suffix.
            dic.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // The sign entry must be added after the other four, because SignTopRequest signs
            // whatever the dictionary holds at the moment it is called.
            dic.Add("sign", SignTopRequest(dic, login.app_secret, param[6]));

            result = Get(("http://" + param[3] + ":" + param[4] + "/rest/db/opensql"), dic);
            // A null result from Get also ends up here, because deserializing a null string throws
            // and Getdataobject catches it and returns null.
            JsonToObject.Select select = Getdataobject(result);
            if (select == null)
            {
                // Each failure after a successful login logs out with the token before returning,
                // so the session is not left open on these paths.
                dic = new Dictionary<string, string>();
                dic.Add("token", login.token);
                Get(("http://" + param[3] + ":" + param[4] + "/rest/user/logout"), dic);

                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                // The message column carries the submitted SQL text from param[5], not a server
                // message.
                ds.Tables["Error"].Rows.Add("查询失败", "数据解析异常", param[5]);
                return ds;
            }


            // Checks run in order: status, then meta, then data. A successful status with missing
            // headers or rows is still reported as an error.
            if (select.status !=0)
            {
                dic = new Dictionary<string, string>();
                dic.Add("token", login.token);
                Get(("http://" + param[3] + ":" + param[4] + "/rest/user/logout"), dic);

                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("查询失败", select.status.ToString(), select.message);
                return ds;
            }
            else if (select.meta == null)
            {
                dic = new Dictionary<string, string>();
                dic.Add("token", login.token);
                Get(("http://" + param[3] + ":" + param[4] + "/rest/user/logout"), dic);

                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("查询失败", "无表头信息", param[5]);
                return ds;
            }
            else if (select.data == null)
            {
                dic = new Dictionary<string, string>();
                dic.Add("token", login.token);
                Get(("http://" + param[3] + ":" + param[4] + "/rest/user/logout"), dic);

                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("查询失败", "无数据信息", param[5]);
                return ds;
            }

            // The table is added first on this path, so Tables[0] below refers to it.
            ds.Tables.Add("data");

            for (int head = 0; head < select.meta.Length; head++)
            {
                // Column names come from meta in order. Two fields with the same name would make
                // Columns.Add throw a DuplicateNameException.
                ds.Tables[0].Columns.Add(select.meta[head].field_name); //表头列添加
            }

            for (int row = 0; row < select.data.Length; row++)
            {
                // Each data entry supplies one row's values, matched to columns by position in
                // meta order.
                ds.Tables[0].Rows.Add(select.data[row]); //表数据添加
            }

            ds.Tables.Add("info");
            ds.Tables["info"].Columns.Add("total");
            // The total is stored as one value in a single-row table, separate from the rows
            // actually returned.
            ds.Tables["info"].Rows.Add(select.total);

            //↓↓↓关闭服务↓↓↓
            dic = new Dictionary<string, string>();
            dic.Add("token", login.token);
            // The logout response is ignored, so a failed logout does not change the returned
            // DataSet.
            Get(("http://" + param[3] + ":" + param[4] + "/rest/user/logout"), dic);

            return ds;
        }

        /// <summary>
        /// Follows the same login and signing sequence as Select but calls execsql. On success it
        /// returns one "data" table whose single row holds rows_affected.
        /// </summary>
        public DataSet Execute(string[] param)
        {
            DataSet ds = new DataSet();

            //↓↓↓登录服务↓↓↓
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("db_name", param[0]);
            dic.Add("user_name", param[1]);
            dic.Add("password", param[2]);

            string result = Get(("http://" + param[3] + ":" + param[4] + "/rest/user/login"), dic);

            if (result == null)
            {
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("登录失败", "", "登录时网络连接异常");
                return ds;
            }
            JsonToObject.Login login = GetLoginobject(result);
            if (login == null)
            {
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("登录失败", "", "登录数据解析异常");
                return ds;
            }
            if (login.status != 0)
            {
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");
                ds.Tables["Error"].Rows.Add("登录失败", login.status.ToString(), login.message);
                return ds;
            }


            //↓↓↓数据库插入（更新）服务↓↓↓

            dic = new Dictionary<string, string>();
            dic.Add("token", login.token);
            dic.Add("data", param[5]);
            dic.Add("sign_method", param[6]);
            dic.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // The signature covers token, data, sign_method and timestamp, the same four entries
            // as in Select.
            dic.Add("sign", SignTopRequest(dic, login.app_secret, param[6]));

            result = Get(("http://" + param[3] + ":" + param[4] + "/rest/db/execsql"), dic);

            JsonToObject.Execute execute = GetExecuteobject(result);
            // A failed request gives null from Get. Deserializing that fails and also yields null,
            // so it lands in this branch.
            if (execute == null )
            {
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");

                ds.Tables["Error"].Rows.Add("数据插入（更新）命令执行异常","", param[5]);
                return ds;
            }
            if (execute.status != 0)
            {
                
                ds.Tables.Add("Error");
                ds.Tables["Error"].Columns.Add("Error");
                ds.Tables["Error"].Columns.Add("Code");
                ds.Tables["Error"].Columns.Add("Message");

                ds.Tables["Error"].Rows.Add("数据插入（更新）命令执行异常", execute.status.ToString(), execute.message);
                return ds;
            }

            //↓↓↓关闭服务↓↓↓
            dic = new Dictionary<string, string>();
            dic.Add("token", login.token);
            Get("http://" + param[3] + ":" + param[4] + "/rest/user/logout", dic);

            ds.Tables.Add("data");
            ds.Tables[0].Columns.Add("rows_affected");
            // For example, an UPDATE touching 3 rows yields one row whose rows_affected cell holds
            // 3, stored as text because the column was added without a type.
            ds.Tables[0].Rows.Add(execute.rows_affected);
            return ds;
        }

        /// <summary>
        /// Builds a GET URL from the dictionary and returns the response body as a string. It
        /// returns null only when obtaining the response throws.
        /// </summary>
        static private string Get(string url, Dictionary<string, string> dic)
        {
            string result = "";
            StringBuilder sb = new StringBuilder();
            sb.Append(url);
            if (dic.Count > 0)
            {
                sb.Append("?");
                int i = 0;
                foreach (var item in dic)
                {
                    if (i > 0)
                        sb.Append("&");
                    // Values are escaped with Uri.EscapeDataString, and a null value becomes an
                    // empty string. Keys are appended as they stand.
                    sb.AppendFormat("{0}={1}", item.Key, Uri.EscapeDataString(item.Value ?? ""));
                    i++;
                }
            }
            //返回的数据
            HttpWebRequest requsetHttp = WebRequest.Create(sb.ToString()) as HttpWebRequest;
            HttpWebResponse response;
            try
            {
                // GetResponse throws a WebException for 4xx and 5xx statuses, so those responses
                // become null here and their bodies are never read.
                response = requsetHttp.GetResponse() as HttpWebResponse;
            }
            catch
            {
                return null;
            }

            // Reading the body is outside the catch, so an error while reading propagates instead
            // of producing null.
            Stream StreamResponse = response.GetResponseStream(); //得到响应流
            try
            {
                using (StreamReader MyStreamReader = new StreamReader(StreamResponse))
                {
                    result = MyStreamReader.ReadToEnd();
                }
            }
            finally
            {
                StreamResponse.Close();
            }
            response.Dispose();
            StreamResponse.Dispose();
            return result;
        }

        /// <summary>
        /// Sends the dictionary as a UTF-8 form-encoded POST body and returns the response text, or
        /// null if GetResponse throws.
        /// </summary>
        static private string Post(string url, Dictionary<string, string> dic)
        {
            string result = "";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";

            #region 添加Post 参数
            StringBuilder builder = new StringBuilder();
            int i = 0;
            foreach (var item in dic)
            {
                if (i > 0)
                    builder.Append("&");
                // Keys and values are joined without escaping.
                builder.AppendFormat("{0}={1}", item.Key, item.Value);
                i++;
            }
            byte[] data = Encoding.UTF8.GetBytes(builder.ToString());
            req.ContentLength = data.Length;
            // The body length is set before the stream is opened, as HttpWebRequest requires.
            // Failures while writing are not caught here.
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
                reqStream.Close();
            }
            #endregion

            HttpWebResponse resp;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch
            {
                return null;
            }
            Stream stream = resp.GetResponseStream();
            //获取响应内容
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                result = reader.ReadToEnd();
            }
            return result;
        }

        /// <summary>
        /// Returns null instead of throwing on malformed JSON, so callers only need a null check.
        /// </summary>
        private JsonToObject.Login GetLoginobject(string JsonString)
        {
            JsonToObject.Login Login;
            try
            {
                Login = (JsonToObject.Login)JsonConvert.DeserializeObject(JsonString, typeof(JsonToObject.Login));
            }
            catch
            {
                return null;
            }
            return Login;
        }

        /// <summary>
        /// Same pattern as GetLoginobject, for the opensql response shape.
        /// </summary>
        private JsonToObject.Select Getdataobject(string JsonString)
        {
            JsonToObject.Select Select;
            try
            {
                Select = (JsonToObject.Select)JsonConvert.DeserializeObject(JsonString, typeof(JsonToObject.Select));
            }
            catch
            {
                return null;
            }
            return Select;
        }

        /// <summary>
        /// Same pattern again, for the execsql response shape.
        /// </summary>
        public JsonToObject.Execute GetExecuteobject(string JsonString)
        {
            JsonToObject.Execute Execute;
            try
            {
                Execute = (JsonToObject.Execute)JsonConvert.DeserializeObject(JsonString, typeof(JsonToObject.Execute));
            }
            catch
            {
                return null;
            }
            return Execute;
        }

        /// <summary>
        /// Produces an uppercase hex MD5 digest of the parameters, keyed by the secret. For every
        /// sign method the result is 32 hex characters.
        /// </summary>
        private string SignTopRequest(IDictionary<string, string> parameters, string secret, string signMethod)
        {
            // Parameters are sorted by ordinal key order. For the four keys used here that gives
            // data, sign_method, timestamp, token.
            IEnumerator<KeyValuePair<string, string>> dem = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal).GetEnumerator();
            StringBuilder query = new StringBuilder();
            // In "md5" mode the secret wraps the string on both sides. The comparison is
            // case-sensitive, so any other spelling falls through to HMAC.
            if ("md5".Equals(signMethod))
            {
                query.Append(secret);
            }
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                // Pairs with an empty key or value are skipped entirely, key included. For
                // example, data "x" and token "k" with empty others gives "dataxtokenk".
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    query.Append(key).Append(value);
                }
            }
            byte[] bytes;
            if ("md5".Equals(signMethod))
            {
                // Full md5 input example: secret + "dataD" + "sign_methodmd5" + "timestampT" +
                // "tokenK" + secret, where D, T and K are the values.
                query.Append(secret);
                MD5 md = MD5.Create();
                bytes = md.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
                md.Dispose();
            }
            else
            {
                // Here the secret is the HMAC key instead of part of the text. A null secret makes
                // GetBytes throw in this branch.
                HMACMD5 hmacmd5 = new HMACMD5(Encoding.UTF8.GetBytes(secret));
                bytes = hmacmd5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
                hmacmd5.Dispose();
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each of the 16 digest bytes becomes two uppercase hex digits, so 0x0A becomes
                // "0A".
                builder.Append(bytes[i].ToString("X2"));
            }
            return builder.ToString();
        }
    }
}
