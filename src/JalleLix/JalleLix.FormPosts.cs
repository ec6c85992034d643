/*
 * Talks to a cloud weighing service over HTTP. It logs in for a ticket, then uploads weigh bills,
 * images and videos under that ticket, and returns every outcome as a DataSet. Each public method
 * calls one of the two Post overloads and parses the reply with JsonToObj. It then builds a
 * "ReturnMsg" table on failure or a "VALUES" table on success, so callers tell the cases apart by
 * table name. When the server answers "Please login", the upload methods log in again with
 * UserParams[0] and [1], write the new ticket into UserParams[2] and call themselves, and the
 * Recursive_data and Recursive_image fields cap that chain of nested attempts.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Weighing;

namespace JalleLix
{
	public partial class JalleLix
	{
		/// <summary>
		/// Per-instance counters of nested upload attempts, each raised on entry. Recursive_image
		/// is shared by UploadImage and both UploadVideo overloads, so image and video chains count
		/// toward the same limit. They are reset to 0 only when the server returns a non-zero code,
		/// so a count left by a successful call carries into the next call.
		/// </summary>
		public int Recursive_data=0, Recursive_image=0;
		public JalleLix()
		{
		}

		/// <summary>
		/// Posts the credentials in dic as a form to url + "login", so url must end where that path
		/// can be appended. On success the "VALUES" row holds code, data, msg and data again. The
		/// second copy of data sits in the Ticket column, which the upload methods read back as the
		/// new ticket. Each failure gives a one-row "ReturnMsg" table whose first column is "1",
		/// with the server code in the Ticket column only when the server answered with a non-zero
		/// code.
		/// </summary>
		public DataSet Login(string url, Dictionary<string, string> dic)
		{
			DataSet result = new DataSet();
			string Ticket;
			JsonToObject.Result obj = null;
			
			Ticket = Post(url + "login", dic, false,out _);
			if (Ticket == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("1", string.Empty, "连接云服务器失败！");
				LogHelper.Download("连接云服务器失败！");
				return result;
			}
			LogHelper.Download("收到Ticket:"+Ticket);
			obj = JsonToObj(Ticket);
			if (obj == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("1", string.Empty, "解析数据错误，请检查用户名和密码！");
				LogHelper.Download("解析数据错误，请检查用户名和密码！");
				return result;
			}
			if (obj.code != 0)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("1", obj.code.ToString(), obj.msg);
				LogHelper.Download("连接云服务器失败!ERRCODE:"+ obj.code.ToString()+" MSG:"+obj.msg);
				return result;
			}
			result.Tables.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("ret");
			result.Tables["VALUES"].Columns.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("msg");
			result.Tables["VALUES"].Columns.Add("Ticket");
			result.Tables["VALUES"].Rows.Add(obj.code.ToString(), obj.data.ToString(), obj.msg, obj.data.ToString());
			return result;
		}

		/// <summary>
		/// Posts dic as a JSON object to url + "upLoadWhnyWeighBill/" + ticket, where UserParams
		/// must hold account, password and ticket at indexes 0, 1 and 2. Failures use "-1" in the
		/// first column. Parse and server errors put the URL and the JSON body into the message and
		/// the log, so the rejected payload can be seen.
		/// </summary>
		public DataSet UploadData(string url, Dictionary<string, string> dic, params string[] UserParams)
		{
			Recursive_data++;
			DataSet result = new DataSet();
			JsonToObject.Result obj = null;
			string Ticket = UserParams[2];
			string sPostData;
			string ret = Post(url + "upLoadWhnyWeighBill/" + Ticket, dic, true, out sPostData);
			if (ret == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "连接云服务器失败！");
				LogHelper.Download("连接云服务器失败！");
				return result;
			}
			LogHelper.Trace("Ticket="+ Ticket+" RETURN: " + ret);
			
			obj = JsonToObj(ret);
			if (obj == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "解析数据错误！data:"+url+"\r\nPost:"+sPostData);
				LogHelper.Download("解析数据格式错误！data:" + url + "\r\nPost:" + sPostData);
				return result;
			}

			// Example with the counter starting at 0: the first call raises it to 1, and on
			// "Please login" a good login leads to a nested call at 2. A second "Please login"
			// leads to a nested call at 3, where 3 < 3 fails and the Login DataSet itself is
			// returned. If the login fails, its "ReturnMsg" table is returned as is.
			if (obj.code != 0)
			{
				if (obj.msg == "Please login")
				{
					Dictionary<string, string> logPost = new Dictionary<string, string>();
					logPost.Add("account", UserParams[0]);
					logPost.Add("pwd", UserParams[1]);
					result = Login(url, logPost);
					if (!result.Tables.Contains("ReturnMsg") && Recursive_data < 3)
					{

						// Writing the ticket into the array passed in lets a caller that passed an
						// array keep the refreshed ticket after this call returns.
						UserParams[2] = result.Tables[0].Rows[0]["Ticket"].ToString();
						LogHelper.Trace(string.Format("Ticket=\"{0}\" ERR: {1}---- second upload {2} and Ticket update to {3}", Ticket, obj.msg, Recursive_data, UserParams[2]));

						result = UploadData(url, dic, UserParams);
					}

				}
				else
				{
					result.Tables.Add("ReturnMsg");
					result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
					result.Tables["ReturnMsg"].Columns.Add("Ticket");
					result.Tables["ReturnMsg"].Columns.Add("Msg");
					result.Tables["ReturnMsg"].Columns.Add("Data");
					result.Tables["ReturnMsg"].Rows.Add("-1", obj.code.ToString(), obj.msg, "POST:" + url + "\r\nPost:" + sPostData);
					LogHelper.Download("-1" + obj.code.ToString() + " MSG:" + obj.msg + " DATA:" + url + "\r\nDATA:" + sPostData);

				}
				
				// Runs in every frame of a retry chain as it unwinds, so the outermost call also
				// leaves the counter at 0.
				Recursive_data = 0;
				return result;
			}
			result.Tables.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("ret");
			result.Tables["VALUES"].Columns.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("msg");
			result.Tables["VALUES"].Columns.Add("Ticket");
			// data is placed as the raw deserialized object, not converted to a string as in the
			// image and video methods.
			result.Tables["VALUES"].Rows.Add(obj.code.ToString(), obj.data, obj.msg, Ticket);
			return result;
		}

		/// <summary>
		/// Same flow as UploadData but counted on Recursive_image, with "/" inserted before the
		/// path and no request details in errors or logs. The re-login posts to the url passed in,
		/// while the retry call uses baseUrl.
		/// </summary>
		public DataSet UploadImage(string url, Dictionary<string, string> dic, params string[] UserParams)
		{
			Recursive_image++;
			DataSet result = new DataSet();
			JsonToObject.Result obj = null;
			string Ticket = UserParams[2];
			// A null or empty url falls back to the built-in service address.
			string baseUrl = string.IsNullOrEmpty(url) ? "http://cloud.example:8099/ags-search" : url;
			string ret = Post(baseUrl + "/p_appUploadImage/" + Ticket, dic, true, out _);
			if (ret == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "连接云服务器失败！");
				return result;
			}
			obj = JsonToObj(ret);
			if (obj == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "解析数据错误！");
				return result;
			}
			if (obj.code != 0)
			{
				if (obj.msg == "Please login")
				{
					Dictionary<string, string> logPost = new Dictionary<string, string>();
					logPost.Add("account", UserParams[0]);
					logPost.Add("pwd", UserParams[1]);
					result = Login(url, logPost);
					if (!result.Tables.Contains("ReturnMsg") && Recursive_image < 3)
					{
						UserParams[2] = result.Tables[0].Rows[0]["Ticket"].ToString();
						result = UploadImage(baseUrl, dic, UserParams);
					}

				}
				else
				{
					result.Tables.Add("ReturnMsg");
					result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
					result.Tables["ReturnMsg"].Columns.Add("Ticket");
					result.Tables["ReturnMsg"].Columns.Add("Msg");
					result.Tables["ReturnMsg"].Rows.Add("-1", obj.code.ToString(), obj.msg);
				}
				Recursive_image = 0;
				return result;
			}
			result.Tables.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("ret");
			result.Tables["VALUES"].Columns.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("msg");
			result.Tables["VALUES"].Columns.Add("Ticket");
			// Null data becomes an empty string, so the VALUES cell always holds text.
			result.Tables["VALUES"].Rows.Add(obj.code.ToString(), obj.data == null ? string.Empty : obj.data.ToString(), obj.msg, Ticket);
			return result;
		}

		/// <summary>
		/// JSON counterpart of UploadData for video under "p_appUploadVideo/", with the same
		/// re-login retry but counted on Recursive_image and without logging.
		/// </summary>
		public DataSet UploadVideo(string url, Dictionary<string, string> dic, params string[] UserParams)
		{
			Recursive_image++;
			DataSet result = new DataSet();
			JsonToObject.Result obj = null;
			string Ticket = UserParams[2];
			string ret = Post(url + "p_appUploadVideo/" + Ticket, dic, true, out _);
			if (ret == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "连接云服务器失败！");
				return result;
			}
			obj = JsonToObj(ret);
			if (obj == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "解析数据错误！");
				return result;
			}
			if (obj.code != 0)
			{
				if (obj.msg == "Please login")
				{
					Dictionary<string, string> logPost = new Dictionary<string, string>();
					logPost.Add("account", UserParams[0]);
					logPost.Add("pwd", UserParams[1]);
					result = Login(url, logPost);
					if (!result.Tables.Contains("ReturnMsg") && Recursive_image < 3)
					{
						UserParams[2] = result.Tables[0].Rows[0]["Ticket"].ToString();
						result = UploadVideo(url, dic, UserParams);
					}

				}
				else
				{
					result.Tables.Add("ReturnMsg");
					result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
					result.Tables["ReturnMsg"].Columns.Add("Ticket");
					result.Tables["ReturnMsg"].Columns.Add("Msg");
					result.Tables["ReturnMsg"].Rows.Add("-1", obj.code.ToString(), obj.msg);
				}
				Recursive_image = 0;
				return result;
			}


			result.Tables.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("ret");
			result.Tables["VALUES"].Columns.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("msg");
			result.Tables["VALUES"].Columns.Add("Ticket");
			result.Tables["VALUES"].Rows.Add(obj.code.ToString(), obj.data == null ? string.Empty : obj.data.ToString(), obj.msg, Ticket);
			return result;
		}

		/// <summary>
		/// Sends file as multipart data to the same video path and does not inspect the server
		/// code. Any parsable reply, a login request included, comes back in a "VALUES" row with
		/// that code in the ret column.
		/// </summary>
		public DataSet UploadVideo(string url, byte[] file, Dictionary<string, string> dic, params string[] UserParams)
		{
			Recursive_image++;
			DataSet result = new DataSet();
			string Ticket = UserParams[2];
			string ret = Post(url + "p_appUploadVideo/" + Ticket, file, dic);
			if (ret == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "连接云服务器失败！");
				return result;
			}
			JsonToObject.Result obj = JsonToObj(ret);
			if (obj == null)
			{
				result.Tables.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("ReturnMsg");
				result.Tables["ReturnMsg"].Columns.Add("Ticket");
				result.Tables["ReturnMsg"].Columns.Add("Msg");
				result.Tables["ReturnMsg"].Rows.Add("-1", string.Empty, "解析数据错误！");
				return result;
			}


			result.Tables.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("ret");
			result.Tables["VALUES"].Columns.Add("VALUES");
			result.Tables["VALUES"].Columns.Add("msg");
			result.Tables["VALUES"].Columns.Add("Ticket");
			result.Tables["VALUES"].Rows.Add(obj.code.ToString(), obj.data == null ? string.Empty : obj.data.ToString(), obj.msg, Ticket);
			return result;
		}

		/// <summary>
		/// Builds the body by hand from dic. Form values are URL-encoded; JSON keys and values are
		/// not escaped, so quotes inside them change the payload. Returns the response text, or
		/// null on request failure.
		/// </summary>
		private static string Post(string url,Dictionary<string,string> dic,bool isJson,out string sPost)
		{
			StringBuilder builder = new StringBuilder();
			sPost = string.Empty;

			int i = 0;
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
			req.Method = "POST";
			if(isJson)
				req.ContentType = "application/json";
			else
				req.ContentType = "application/x-www-form-urlencoded";

			// Example: {a:"1", b:"x y"} gives a=1&b=x%20y as a form, or {"a":"1","b":"x y"} as
			// JSON; i only decides whether a separator goes first.
			foreach (var item in dic)
			{
				if (isJson)
				{
					if (i > 0) builder.Append(',');
					builder.AppendFormat("\"{0}\":\"{1}\"", item.Key, item.Value);
				}
				else
				{
					if (i > 0)
						builder.Append('&');
					builder.AppendFormat("{0}={1}", item.Key, Uri.EscapeDataString(item.Value ?? string.Empty));
				}
				i++;
			}
			byte[] data;
			if (isJson)
			{
				sPost = "{" + builder.ToString() + "}";
				data = Encoding.UTF8.GetBytes(sPost);
			}
			else
			{
				// Form bodies are not reported back through sPost, so callers show an empty post
				// for them in messages.
				sPost = string.Empty;
				data = Encoding.UTF8.GetBytes(builder.ToString());
			}

			// The length is fixed before the stream opens, so it must equal the UTF-8 byte count
			// written below.
			req.ContentLength = data.Length;

			HttpWebResponse resp;
			try
			{
				using (Stream reqStream = req.GetRequestStream())
				{
					reqStream.Write(data, 0, data.Length);
					reqStream.Close();
				}

				// GetResponse throws WebException for error status codes as well as network
				// faults. Both are logged and return null, which callers report as a failed
				// connection.
				resp = (HttpWebResponse)req.GetResponse();
			}
			catch (Exception ex)
			{
				LogHelper.Error("请求数据异常:" + ex.Message);
				return null;
			}
			using (StreamReader stream = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
			{
				return stream.ReadToEnd();
			}
		}

		/// <summary>
		/// Builds a multipart/form-data body by hand: one text part per dic entry, then one part
		/// named "file" holding the raw bytes, then the closing boundary. Any exception, including
		/// one from a null file, returns null without logging.
		/// </summary>
		protected static string Post(string url, byte[] file, Dictionary<string, string> dic)
		{
			string result = string.Empty;
			byte[] beginBoundary, endBoundary;
			string boundary;
			HttpWebRequest rq;
			Encoding encoding;
			string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

			try
			{
				// Ticks in hex make the boundary differ between calls; the boundary text must not
				// occur inside any field value or the file bytes.
				boundary = "----WebKitFormBoundary" + DateTime.Now.Ticks.ToString("x");

				beginBoundary = Encoding.ASCII.GetBytes("--" + boundary + "\r\n");

				endBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

				//创建request对象
				rq = (HttpWebRequest)HttpWebRequest.Create(url);
				rq.Method = "POST";

				rq.ContentType = "multipart/form-data; boundary=" + boundary;

				rq.KeepAlive = true;

				rq.Credentials = CredentialCache.DefaultCredentials;


				encoding = Encoding.UTF8;

				//获取请求stream对象
				using (Stream stream = rq.GetRequestStream())
				{
					string param = string.Empty;
					//请求头部信息
					if (dic != null)
					{
						foreach (string key in dic.Keys)
						{
							stream.Write(beginBoundary, 0, beginBoundary.Length);

							string formitem = string.Format(formdataTemplate, key, dic[key]);

							byte[] formitembytes = encoding.GetBytes(formitem);

							stream.Write(formitembytes, 0, formitembytes.Length);

							if (key.ToLower().Contains("draftid"))
							{
								param = dic[key].ToString();
							}
						}

					}

					// The filename is always "file" and the content type octet-stream, whatever
					// the bytes hold.
					const string headFileFormat = "Content-Disposition: form-data; name=\"{0}\"; filename=\"file\"\r\nContent-Type: application/octet-stream\r\n\r\n";
					stream.Write(beginBoundary, 0, beginBoundary.Length);
					{
						var header = string.Format(headFileFormat, "file", param);
						var headerBytes = encoding.GetBytes(header);
						stream.Write(headerBytes, 0, headerBytes.Length);
					}
					stream.Write(file, 0, file.Length);
					stream.Write(endBoundary, 0, endBoundary.Length);
				}

				using (StreamReader sr = new System.IO.StreamReader(((HttpWebResponse)rq.GetResponse()).GetResponseStream(), Encoding.UTF8))
				{
					//返回最后结果
					return result = sr.ReadToEnd();
				}

			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Any deserialization exception yields null, which every caller reports as a parse error
		/// rather than a connection failure.
		/// </summary>
		private JsonToObject.Result JsonToObj(string re)
		{
			JsonToObject.Result result;
			try
			{
				result = (JsonToObject.Result)JsonConvert.DeserializeObject(re, typeof(JsonToObject.Result));
			}
			catch
			{

				result = null;
			}
			return result;
		}

	}


}
