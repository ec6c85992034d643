/*
 * Static logging facade. Write appends timestamped lines to a daily text file in a LOG folder
 * under the application base directory. The other methods send messages to named NLog loggers
 * ("Track", "SqlInfo", "AopInfo", "Info", "Error") at fixed levels, and the NLog configuration
 * decides where each one ends up. The exception overload logs the inner exception's message and
 * stack trace when there is one, otherwise those of the exception itself.
 */
using System;
using System.IO;
using System.Text;
using NLog;
using NLog.Fluent;
using Logger = NLog.Logger;

namespace SydaDor.Common
{
    public class LogHelper
    {
        /// <summary>
        /// This is computed once, when the class is first used.
        /// </summary>
        private static string path = AppDomain.CurrentDomain.BaseDirectory + @"LOG\";

        public static void Write(string message)
        {
            // The file name uses the local date, so a message written just after midnight goes to
            // the next day's file.
            var txtPath = path + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(path);
            FileStream fs;
            if (File.Exists(txtPath))
            {
                fs = new FileStream(txtPath, FileMode.Append, FileAccess.Write);
            }
            else
            {
                fs = new FileStream(txtPath, FileMode.Create, FileAccess.Write);
            }
            StreamWriter m_streamWriter = new StreamWriter(fs);
            m_streamWriter.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + message);
            // Closing the writer flushes the buffered line and also closes the stream under it.
            m_streamWriter.Close();
            fs.Close();
        }

        /// <summary>
        /// 日志
        /// </summary>
        /// <param name="msg"></param>
        public static void Track(string msg)
        {
            // Track and Trace both write to the "Track" logger at Trace level, so they behave the
            // same.
            Logger logger = NLog.LogManager.GetLogger("Track");
            logger.Trace(msg);
        }

        /// <summary>
        /// 追踪日志
        /// </summary>
        /// <param name="msg"></param>
        public static void Trace(string msg)
        {
            Logger logger = NLog.LogManager.GetLogger("Track");
            logger.Trace(msg);
        }

        public static void Sql(string message)
        {
            var logger = NLog.LogManager.GetLogger("SqlInfo");
            // This logs at Debug level and is dropped if the SqlInfo rule's minimum level is
            // higher.
            logger.Debug(message);
        }

        public static void Aop(string message)
        {
            var logger = NLog.LogManager.GetLogger("AopInfo");
            // AOP messages are recorded at Error level.
            logger.Error(message);
        }

        public static void Error(string msg)
        {
            var logger = NLog.LogManager.GetLogger("Error");
            logger.Error(msg);
        }

        public static void Debug(string message, params object[] parameters)
        {
            Logger logger = NLog.LogManager.GetLogger("Info");
            // NLog fills placeholders from parameters; for example Debug("id {0}", 5) logs "id 5".
            logger.Debug(message, parameters);
        }

        public static void Info(string message, params object[] parameters)
        {
            Logger logger = NLog.LogManager.GetLogger("Info");
            logger.Info(message, parameters);
        }

        /// <summary>
        /// 警告日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Warn(string message, params object[] parameters)
        {
            Logger logger = NLog.LogManager.GetLogger("Info");
            logger.Warn(message, parameters);
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Error(string message, params object[] parameters)
        {
            Logger logger = NLog.LogManager.GetLogger("Error");
            logger.Error(message, parameters);
        }

        public static void Error(Exception ex)
        {
            Logger logger = NLog.LogManager.GetLogger("Error");
            logger.Error(LogFormat(ex));
        }

        public static void Fatal(string message, params object[] parameters)
        {
            Logger logger = NLog.LogManager.GetLogger("Info");
            // Fatal messages go to the "Info" logger, not "Error".
            logger.Fatal(message, parameters);
        }

        #region 错误详细信息(含Aop方法)


        /// <summary>
        /// Same layout as LogFormat(Exception), with an extra first line naming the AOP method when
        /// aop is not empty according to IsEmpty.
        /// </summary>
        private static string LogFormat(string aop, Exception ex)
        {
            string short_string = string.Empty;
            string stackTrace_string = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            if (!aop.IsEmpty())
            {
                strBuilder.AppendLine("AOP方法:" + aop);
            }
            strBuilder.AppendLine("记录时间：" + DateTime.Now.ToString());
            // Only one level of inner exception is used, so the outer message and any deeper
            // nesting are not logged.
            if (ex.InnerException == null)
            {
                short_string = ex.Message;
                stackTrace_string = ex.StackTrace;
            }
            else
            {
                short_string = ex.InnerException.Message;
                stackTrace_string = ex.InnerException.StackTrace;
            }
            strBuilder.AppendLine("发生异常的方法：" + short_string);
            strBuilder.AppendLine("堆栈跟踪：" + stackTrace_string);
            strBuilder.AppendLine("-----------------------------------");
            return strBuilder.ToString();
        }
        #endregion

        #region 错误详细信息(不含Aop方法)
        /// <summary>
        /// Used by Error(Exception); it returns a multi-line block that ends with a dashed
        /// separator.
        /// </summary>
        private static string LogFormat(Exception ex)
        {
            string short_string = string.Empty;
            string stackTrace_string = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine("记录时间：" + DateTime.Now.ToString());
            if (ex.InnerException == null)
            {
                short_string = ex.Message;
                stackTrace_string = ex.StackTrace;
            }
            else
            {
                short_string = ex.InnerException.Message;
                stackTrace_string = ex.InnerException.StackTrace;
            }
            strBuilder.AppendLine("发生异常的方法：" + short_string);
            strBuilder.AppendLine("堆栈跟踪：" + stackTrace_string);
            strBuilder.AppendLine("-----------------------------------");
            return strBuilder.ToString();
        }
        #endregion
    }
}
