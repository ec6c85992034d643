/*
 * Attribute placed at most once on a property to tie it to a colour key name and to flag whether
 * that colour is a background colour.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 颜色特性 新版将不在使用此特性标注方法 目前依赖性较高无法去除
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class SkinColorAttribute : Attribute
    {

        public SkinColorAttribute(string keyName)
        {
            Key = keyName;
        }

        private string _key;

        /// <summary>
        /// 键名
        /// </summary>
        public string Key
        {
            get => _key;
            set => _key = value;
        }

        /// <summary>
        /// Stays false unless set as a named argument, as in [SkinColor("BackColor", IsBack =
        /// true)].
        /// </summary>
        private bool _isBack = false;
        /// <summary>
        /// 是否为背景色
        /// </summary>
        public bool IsBack
        {
            get => _isBack;
            set => _isBack = value;
        }


        
    }
}
