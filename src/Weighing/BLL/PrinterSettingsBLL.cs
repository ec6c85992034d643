/*
 * Holds the printer configuration as a cached PrinterSettings object built from the shared
 * SysOptions instance, which stays the single store. GetSettings builds the cache on first use.
 * UpdateSettings copies a model back into SysOptions, persists all options and then drops the
 * cache, so the next read rebuilds it from the saved values. The one instance is created in the
 * static constructor.
 */
using System;
using Weighing.Comm;
using Weighing.Entity;
using ArxOne.MrAdvice.Advice;
using Weighing.DB;

namespace Weighing.BLL
{
    [Aop]
    public class PrinterSettingsBLL
    {
        public static readonly PrinterSettingsBLL Instance = null;

        static PrinterSettingsBLL()
        {
            Instance = new PrinterSettingsBLL();
        }

        PrinterSettingsBLL()
        {
        }

        private PrinterSettings setting;

        private SysOptions opt = SysOptions.Instance;

        /// <summary>
        /// 获取打印机配置
        /// 从 SysOptions 读取，实现单点存储
        /// </summary>
        public PrinterSettings GetSettings()
        {
            if (setting == null)
            {
                // Double-checked lock: the inner null test stops two threads that both saw null
                // from building the object twice. If building throws, the error is logged, setting
                // stays null and null is returned, so the next call tries again.
                lock (this)
                {
                    if (setting == null)
                    {
                        try
                        {
                            // 从 SysOptions 读取打印机配置
                            setting = new PrinterSettings
                            {
                                WeighingRoomNoPrint = opt.WeighingRoomNoPrint,
                                IsMultiplePrinter = opt.IsMultiplePrinter,
                                WeighingRoomPrinter = opt.WeighingRoomPrinterName,
                                WeighingRoomPrinter2 = opt.WeighingRoomPrinterName2,
                                WeighingRoomRpt = opt.WeighingRoomRptName,
                                Direction1Printer = opt.Direction1PrinterName,
                                Direction1Rpt = opt.Direction1RptName,
                                Direction2Printer = opt.Direction2PrinterName,
                                Direction2Rpt = opt.Direction2RptName,
                                EnabledMode = (MorePrinterMode)opt.MorePrinterMode
                            };
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error("读取打印机配置失败：" + ex.ToString());
                        }
                    }
                }
            }
            return setting;
        }

        /// <summary>
        /// 保存打印机配置
        /// 直接保存到 SysOptions，实现单点存储
        /// </summary>
        public void UpdateSettings(PrinterSettings model)
        {
            // 直接更新到 SysOptions 中
            opt.WeighingRoomPrinterName = model.WeighingRoomPrinter;
            opt.WeighingRoomPrinterName2 = model.WeighingRoomPrinter2;
            opt.WeighingRoomRptName = model.WeighingRoomRpt;
            opt.Direction1PrinterName = model.Direction1Printer;
            opt.Direction1RptName = model.Direction1Rpt;
            opt.Direction2PrinterName = model.Direction2Printer;
            opt.Direction2RptName = model.Direction2Rpt;
            // This int cast and the enum cast in GetSettings must stay matched, since SysOptions
            // stores the mode as a plain int.
            opt.MorePrinterMode = (int)model.EnabledMode;
            opt.IsMultiplePrinter = model.IsMultiplePrinter;
            opt.WeighingRoomNoPrint = model.WeighingRoomNoPrint;

            // 保存配置项
            OptionsHelper.SaveAllOptions(opt);
            
            // 清除缓存，强制重新加载
            lock (this)
            {
                // Cleared only after SaveAllOptions returns, under the same lock GetSettings uses.
                // If saving throws, the old cached object stays in place.
                setting = null;
            }
        }
    }
}
