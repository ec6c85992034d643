using System;
using System.Collections.Generic;
using System.Linq;
using Weighing.BLL;

namespace Weighing
{
    /// <summary>
    /// The station settings, and the SQL that one upload queues (ClearSQL, AddExSQL) and that
    /// call runs once the upload has succeeded.
    /// </summary>
    public abstract partial class PostBase
    {
        protected SysOptions Options
        {
            get { return SysOptions.Instance; }
        }

        private readonly List<string> exSQL = new List<string>();

        protected void ClearSQL()
        {
            exSQL.Clear();
        }

        protected void AddExSQL(string sql)
        {
            exSQL.Add(sql);
        }

        /// <summary>
        /// Runs an upload; when it returns true, the queued SQL is executed. An exception is
        /// logged after errorMessage and gives false.
        /// </summary>
        protected bool call(Func<bool> upload, string errorMessage)
        {
            try
            {
                bool result = upload();
                if (result)
                {
                    foreach (string sql in exSQL)
                    {
                        weight_informationBLL.Instance.Execute(sql);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogError(errorMessage + ex.Message);
                return false;
            }
            finally
            {
                ClearSQL();
            }
        }

        /// <summary>
        /// Runs an action; an exception is logged after errorMessage.
        /// </summary>
        protected void call(Action action, string errorMessage)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                LogError(errorMessage + ex.Message);
            }
        }

        /// <summary>
        /// Posts the fields of data and the files (each as a "files" part, the field name the
        /// platform takes files under) as multipart/form-data, through Customize.HttpHelper's
        /// PostFormDataCore; token, when given, goes in the Authorization header (DownloadData's
        /// alarm upload).
        /// </summary>
        protected static string Post(string url, string token, List<Weighing.Entity.AlarmFileModel> files, Dictionary<string, object> data)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(token))
            {
                headers["Authorization"] = token;
            }
            return global::Customize.HttpHelper.PostFormDataCore(url, data?.ToDictionary(p => p.Key, p => Convert.ToString(p.Value)),
                (files ?? new List<Weighing.Entity.AlarmFileModel>()).Select(f => new global::Customize.HttpHelper.FormDataFile { ParamName = "files", FileName = f.FileName, ContentType = f.ContentType, Data = f.FileBytes }), headers);
        }
    }
}
