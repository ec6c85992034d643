using System.CodeDom.Compiler;
using System.Security.Cryptography;
using System.Security;

namespace Customize.albevex
{
    /// <summary>
    /// Values run from 0 to 18 with no gaps. Keep each existing number, and give a new member 19 so
    /// stored values still map to the same member.
    /// </summary>
    public enum ContainerType 
    {
        /// <summary>
        /// 通用型干货，无尺寸限定
        /// </summary>
        GP=0,
        /// <summary>
        /// 超高干货
        /// </summary>
        VH=1,
        /// <summary>
        /// 箱底
        /// </summary>
        BU=2,
        /// <summary>
        /// 胶合板
        /// </summary>
        BK=3,
        /// <summary>
        /// 板架类
        /// </summary>
        SN=4,
        /// <summary>
        /// 冻箱
        /// </summary>
        RE=5,
        /// <summary>
        /// 冷藏箱
        /// </summary>
        RT = 6,
        /// <summary>
        ///特种冷藏箱
        /// </summary>
        RS = 7,
        /// <summary>
        /// 自带机冷藏箱
        /// </summary>
        HR = 8,
        /// <summary>
        /// 冷藏箱用柜
        /// </summary>
        HI =9,
        /// <summary>
        /// 平板式通用集装箱
        /// </summary>
        PL = 10,
        /// <summary>
        /// 框架式非折叠平板箱
        /// </summary>
        PF = 11,
        /// <summary>
        /// 框架式折叠平板箱
        /// </summary>
        PC = 12,
        /// <summary>
        /// 框架式散架箱
        /// </summary>
        PS =13,
        /// <summary>
        /// 通用型帆布棚罩挂式
        /// </summary>
        UT=14,
        /// <summary>
        /// 通用型帆布棚罩飘架式
        /// </summary>
        TN=15,
        /// <summary>
        /// 通用型帆布柴罩吊顶式
        /// </summary>
        TD=16,
        /// <summary>
        /// 通用型帆布棚罩硬滑槽
        /// </summary>
        TG=17,
        /// <summary>
        /// 封闭轻量箱
        /// </summary>
        AS = 18
    }
}
