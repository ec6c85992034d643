/*
 * Holds settings for a capture: a target directory, a file name prefix, a substream flag and a
 * callback taking a byte array and a string.
 */
using System;

namespace Weighing.Comm
{
    /// <summary>
    /// 采集相机参数
    /// </summary>
    public class CaptureParameter
    {
        /// <summary>
        /// 视频保存路径
        /// </summary>
        private string _TargetDir;
        /// <summary>
        /// 视频保存路径
        /// </summary>
        public string TargetDir
        {
            get { return _TargetDir; }
            set { _TargetDir = value; }
        }

        private string _FilePrefix;
        /// <summary>
        /// 文件前缀
        /// </summary>
        public string FilePrefix
        {
            get { return _FilePrefix; }
            set { _FilePrefix = value; }
        }

        /// <summary>
        /// 是否是子码流
        /// </summary>
        private bool _IsSubstream;

        /// <summary>
        /// 是否是子码流
        /// </summary>
        public bool IsSubstream
        {
            get { return _IsSubstream; }
            set { _IsSubstream = value; }
        }

        /// <summary>
        /// Public delegate field that is null until assigned, so invoking it unassigned throws
        /// NullReferenceException; any holder of the object can replace it or combine handlers with
        /// +=.
        /// </summary>
        public Action<byte[], string> EncodeHandler;
    }
}
