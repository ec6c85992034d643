/*
 * Maps an encoding name to an Encoding, optionally falling back to the system default when the
 * name is blank or unknown.
 */
using System;
using System.Text;

namespace Weighing.Comm
{
    /// <summary>
    /// 字符串编码辅助类
    /// </summary>
    public static class EncodingHelper
    {

        /// <summary>
        /// 根据指定的名称返回编码(在指定忽略异常的情况下,返回系统默认编码)
        /// </summary>
        /// <param name="name">编码名称</param>
        /// <param name="returnDefault">是否返回预定义的default编码</param>
        /// <returns></returns>
        public static Encoding GetEncodingByName(string name, bool returnDefault = true)
        {
            Encoding encoding = null;
            if (!string.IsNullOrWhiteSpace(name))
            {
                try
                {
                    // Names are trimmed and lower-cased, so " UTF8 " resolves to Encoding.UTF8.
                    // Only "unicode", "utf8" and "default" are matched here; every other name goes
                    // to Encoding.GetEncoding.
                    name = name.Trim().ToLower();
                    if (name == "unicode")
                    {
                        encoding = Encoding.Unicode;
                    }
                    else if (name == "utf8")
                    {
                        encoding = Encoding.UTF8;
                    }
                    else if (name == "default")
                    {
                        encoding = Encoding.Default;
                    }
                    else
                    {
                        encoding = Encoding.GetEncoding(name);
                    }
                }
                catch (Exception ex)
                {
                    // An unknown name is logged (already trimmed and lower-cased) and leaves
                    // encoding null instead of letting the exception escape.
                    LogHelper.Error("编码格式[" + name + "]无效," + ex.Message);
                }
            }

            // With returnDefault true, a blank or invalid name yields Encoding.Default, so the
            // result is not null. With false, callers must handle a null result.
            if (encoding == null && returnDefault)
            {
                encoding = Encoding.Default;
            }
            return encoding;
        }
    }
}
