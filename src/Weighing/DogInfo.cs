using System;
using System.Collections.Generic;
using System.Linq;

namespace Weighing
{
    public class DogInfo
    {
        /// <summary>
        /// 客户信息
        /// </summary>
        public string Customer { get; set; }

        /// <summary>
        /// 系列号
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 属性
        /// </summary>
        public string Attr { get; set; }

        /// <summary>
        /// 磅秤类型
        /// </summary>
        public DogVerType dogVerType { get; set; }

        /// <summary>
        /// 加密锁版本名称
        /// </summary>
        public string DogVerName { get; set; }

        /// <summary>
        /// 直连屏
        /// </summary>
        public bool IsOutSide { get; set; }

        /// <summary>
        /// 直连屏是否自动模式
        /// </summary>
        public bool IsOutSideAuto { get; set; }

        /// <summary>
        /// 是否无加密锁
        /// </summary>
        public bool IsNoEncryptionPlate { get; set; }

        public DogVerType OutSizeDogVerType { get; set; }

        /// <summary>
        /// 包含的语言版本列表
        /// </summary>
        public List<LanguageVer> LangVerList { get; set; }

        public DogInfo()
        {
            this.LangVerList = new List<LanguageVer>();
        }

        public void AddLangVer(LanguageVer langVer)
        {
            if (this.LangVerList.Contains(langVer)) return;
            this.LangVerList.Add(langVer);
        }
    }
}
