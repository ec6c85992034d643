/*
 * Wraps NLog behind static methods, each of which fetches a named logger and writes at a fixed
 * level, and adds a separate plain-text writer for files in the application's Log folder. Track,
 * Mqtt, Plc and the other category methods write at Trace, so the NLog configuration must enable
 * Trace for those logger names before their output appears. Exceptions are formatted by LogMessage
 * before they are logged, and ShutDown should run at exit so pending entries are flushed.
 */
using System;
using System.IO;
using System.Text;
using NLog;

namespace Weighing
{
    /// <summary>
    /// NLog日志类型
    /// </summary>
    public static class LogHelper
    {
        #region 属性
        /// <summary>
        /// DebugLog checks this flag on each call; Debug, Info and the other level methods ignore
        /// it.
        /// </summary>
        private static bool debugEnable;
        public static bool DebugEnable 
        { 
            get => debugEnable;
            set
            {
                debugEnable = value;
            }
        }
        #endregion

        /// <summary>
        /// 系统调试日志
        /// </summary>
        /// <param name="msg"></param>
        public static void DebugLog(string msg)
        {
            if (DebugEnable) 
            {
                // Uses the same logger name as Debug, Info, Warn and Fatal, but writes at Trace.
                var logger = LogManager.GetLogger("调试日志");
                logger.Trace(msg);
            }
        }

        #region 本地txt日志
        /// <summary>
        /// 文件路径
        /// </summary>
        private static readonly string FilePath = AppDomain.CurrentDomain.BaseDirectory + @"Log\";


        /// <summary>
        /// 写日志的方法
        /// </summary>
        /// <param name="fileName">文件名称，为空默认使用当前日期为文件名称</param>
        /// <param name="message">日志消息</param>
        /// <param name="overWrite">是否覆盖重写，默认true</param>
        public static void Write(string fileName, string message, bool overWrite = true)
        {
            // A blank name becomes the current date in yyyy-MM-dd form, so each day gets its own
            // file unless a name is given.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = DateTime.Now.ToString("yyyy-MM-dd");
            }
            var fullName = FilePath + fileName+".txt";
            // CreateDirectory returns without error when the folder already exists, so the folder
            // is ensured on every call.
            Directory.CreateDirectory(FilePath);

            FileStream fs;
            // Appends only when the file exists and overWrite is false; with the default true,
            // each call truncates the file and leaves just the latest line.
            if (File.Exists(fullName) && !overWrite)
            {
                //文件存在，以追加的方式写入
                fs = new FileStream(fullName, FileMode.Append, FileAccess.Write);
            }
            else
            {
                //文件不存在，创建写入
                fs = new FileStream(fullName, FileMode.Create, FileAccess.Write);
            }
            // StreamWriter defaults to UTF-8 without a byte order mark, and closing it also closes
            // fs.
            StreamWriter sw = new StreamWriter(fs);
            //开始写入
            sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ：" + message);
            //结束
            sw.Close();
            fs.Close();
        }
        #endregion

        #region NLog
        /// <summary>
        /// 打印Trace日志
        /// </summary>
        /// <param name="msg"></param>
        public static void Trace(string msg)
        {
            var logger = LogManager.GetLogger("TRACE");
            logger.Trace(msg);
        }

        /// <summary>Step-by-step tracking of a process (e.g. a weighing), logged under "TRACK".</summary>
        public static void Track(string msg)
        {
            var logger = LogManager.GetLogger("TRACK");
            logger.Trace(msg);
        }

        public static void Mqtt(string msg)
        {
            var logger = LogManager.GetLogger("消息队列");
            logger.Trace(msg);
        }

        public static void Plc(string msg)
        {
            var logger = LogManager.GetLogger("通讯内容");
            logger.Trace(msg);
        }
        public static void Com(string msg)
        {
            var logger = LogManager.GetLogger("系统日志");
            logger.Trace(msg);
        }

        public static void UploadCenterWeight(string msg)
        {
            var logger = LogManager.GetLogger("重量上传日志");
            logger.Trace(msg);
        }

        public static void Download(string message, params object[] parameters)
        {
            var logger = LogManager.GetLogger("开关心跳日志");
            logger.Trace(message, parameters);
        }



        /// <summary>
        /// 打印错误日志
        /// </summary>
        /// <param name="msg"></param>
        public static void Error(string msg)
        {
            var logger = LogManager.GetLogger("ERROR");
            logger.Error(msg);
        }


        public static void Customize(string msg)
        {
            var logger = LogManager.GetLogger("定制日志");
            logger.Trace(msg);
        }

        public static void CustomizeError(string msg)
        {
            // Logs at Trace level like the other category methods, not at Error.
            var logger = LogManager.GetLogger("定制错误日志");
            logger.Trace(msg);
        }

        public static void Pribera(string msg)
        {
            var logger = LogManager.GetLogger("原正日志");
            logger.Trace(msg);
        }

        public static void Aop(string message, Exception ex = null)
        {
            // Logs at Error level under the logger named DEBUG; when an exception is given, the
            // text comes from LogMessage with message as the title.
            var logger = LogManager.GetLogger("DEBUG");

            if (ex != null)
                logger.Error(LogMessage(message, ex));
            else
                logger.Error(message);
        }


        /// <summary>
        /// 调试日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Debug(string message, params object[] parameters)
        {
            var logger = LogManager.GetLogger("调试日志");
            logger.Debug(message, parameters);
        }

        /// <summary>
        /// 信息日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Info(string message, params object[] parameters)
        {
            var logger = LogManager.GetLogger("调试日志");
            logger.Info(message, parameters);
        }

        /// <summary>
        /// 警告日志，可能会更多的警告，但是程序还在运行
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Warn(string message, params object[] parameters)
        {
            var logger = LogManager.GetLogger("调试日志");
            logger.Warn(message, parameters);
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Error(string message, params object[] parameters)
        {
            // A call with a string and an Exception binds here rather than to Error(Exception),
            // with the exception passed as a format argument.
            var logger = LogManager.GetLogger("ERROR");
            logger.Error(message, parameters);
        }

        public static void Error(Exception ex)
        {
            var logger = LogManager.GetLogger("ERROR");
            // An empty title means LogMessage leaves out the title line.
            logger.Error(LogMessage(string.Empty, ex));
        }

        /// <summary>
        /// 致命错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="parameters"></param>
        public static void Fatal(string message, params object[] parameters)
        {
            var logger = LogManager.GetLogger("调试日志");
            logger.Fatal(message, parameters);
        }

        #region 生成Log文本格式

        /// <summary>
        /// Builds a multi-line block: an optional title, the current time, a message and a stack
        /// trace, then a dashed separator. When the exception has an inner one, only that inner
        /// exception's message and trace are used. For example, a timeout wrapped in another
        /// exception logs the timeout's details, while the outer message and any deeper nesting are
        /// dropped.
        /// </summary>
        private static string LogMessage(string title, Exception ex)
        {
            string message = string.Empty;
            string stackTrace = string.Empty;
            StringBuilder msgBuilder = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(title))
                msgBuilder.AppendLine("标题：" + title);
            msgBuilder.AppendLine("记录时间：" + DateTime.Now.ToString());
            if (ex.InnerException == null)
            {
                message = ex.Message;
                stackTrace = ex.StackTrace;
            }
            else
            {
                message = ex.InnerException.Message;
                stackTrace = ex.InnerException.StackTrace;
            }
            msgBuilder.AppendLine("错误信息：" + message);
            msgBuilder.AppendLine("堆栈信息：" + stackTrace);
            msgBuilder.AppendLine("--------------------------------------------------------------------------------------");

            return msgBuilder.ToString();
        }

        #endregion


        /// <summary>
        /// 关闭日志系统时，需要调用
        /// </summary>
        public static void ShutDown()
        {
            // Flush runs first so buffered or asynchronous targets write their pending entries
            // before Shutdown closes them.
            LogManager.Flush();
            LogManager.Shutdown();
        }
        #endregion
    }
}
