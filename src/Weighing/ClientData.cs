#nullable enable
using SydaDor.Entity;
using SydaDor.Plugin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Weighing.Models;

namespace Weighing
{
    /// <summary>
    /// All members are static, so every form of the kiosk reads and writes one shared copy of this
    /// state; nothing here locks, so concurrent access must be coordinated by callers.
    /// </summary>
    public class ClientData
    {
        public static uint ComHandle = 0;
        public static DateTime LastCheckIn;
        public static DateTime LastClick;
        public static bool CheckRunStatus = false;
        public static int MaxClick = 0;
        /// <summary>
        /// Initialised when the type is first used, unlike LastCheckIn and LastClick, which stay at
        /// DateTime.MinValue until assigned.
        /// </summary>
        public static DateTime LastCount = DateTime.Now;
        /// <summary>
        /// 上次消息界面
        /// </summary>
        public static Form? LastForm = null;
        public static List<FontModel> CarNumberList = [];
        public static List<FontModel> LetterList = [];
        /// <summary>
        /// 字母键图片目录 (the key's Code is appended to it)
        /// </summary>
        public static string LetterUrl = AppDomain.CurrentDomain.BaseDirectory + "Data\\letter\\";
        /// <summary>
        /// 称重消息界面
        /// </summary>
        public static string WeightMessage = $"{(char)0xe66e} 正在称重...";
        /// <summary>
        /// 大写锁定 
        /// </summary>
        public static bool IsCapsLock = false;
        /// <summary>
        /// 称重信息
        /// </summary>
        public static Bus_Weight? WeightInfo = null;
        /// <summary>
        /// 是否第一次
        /// </summary>
        public static bool IsFirst = true;
        /// <summary>
        /// 是否自动退出
        /// </summary>
        public static bool IsAuto = false;
        /// <summary>
        /// 开启出门检测
        /// </summary>
        public static bool IsShow = false;
        /// <summary>
        /// 用户
        /// </summary>
        public static string UserName;
        /// <summary>
        /// 车牌号
        /// </summary>
        public static string CarNumber;
        /// <summary>
        /// 当前特征
        /// </summary>
        public static Dictionary<string, IntPtr> FeatureList = [];
        /// <summary>
        /// 特征列表
        /// </summary>
        public static List<Bus_Vip> VipList = [];
        /// <summary>
        /// 人员信息
        /// </summary>
        public static Bus_Vip VipInfo;
        /// <summary>
        /// 当前抓拍照片
        /// </summary>
        public static string FaceFile = string.Empty;
        /// <summary>
        /// 显示界面
        /// </summary>
        public static Dictionary<string, PluginMessage> MessageDict = [];
        public static WeighingModeEnum WeighingMode;
        public static string CardId = string.Empty;
        public static string CardNo = string.Empty;
        public static string CardName = string.Empty;
        /// <summary>
        /// Stays null until an order is assigned; readers must check before use.
        /// </summary>
        public static OrderModel OrderInfo;
        /// <summary>
        /// The prefix character comes from an icon font; the counter starts at zero of six send
        /// steps, so updates should keep the "n/6" form.
        /// </summary>
        public static string SendStep = $"{(char)0xe70e}0/6";
        /// <summary>
        /// Settlement progress follows the same pattern as SendStep but runs over four steps,
        /// starting at zero.
        /// </summary>
        public static string SettlementStep = $"{(char)0xe70e}0/4";
        public static string WeighingResult = $"{(char)0xef87}";
        /// <summary>
        /// 上传照片
        /// </summary>
        public static bool Uploading = false;
    }
}
