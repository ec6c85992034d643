/*
 * Prints weighing records through FastReport templates and reports progress to subscribers. One
 * lazily created shared instance loads a template from the report folder under the startup path.
 * It binds the given table and prints it to a printer given by argument or by the options read
 * when the instance was built. PrintBySerialNumber queries the records for a serial number, checks
 * payment status if payment is enabled, calls Print and reports each stage through the Printing
 * event. ExportToJpg renders a fixed template to a JPEG file instead of a printer.
 */
using FastReport;
using FastReport.Export.Image;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SydaDor.Plugin;

namespace Weighing
{
    /// <summary>
    /// 打印辅助
    /// </summary>
    [Aop]
    public  class PrintHelper
    {
        public event EventHandler<MessageArgs> PrintFinished;
        public event EventHandler<MessageArgs> Printing;
        private string printer { get; set; }

        private string printRpt { get; set; }

        /// <summary>
        /// Read once, when the single instance is built; supplies the default template and printer,
        /// the copy count and the payment switch.
        /// </summary>
        SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;
        private static PrintHelper _print = null;
        private static readonly object _lock = new object();
        /// <summary>
        /// 打印单例
        /// </summary>
        public static PrintHelper Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids the lock once the instance exists,
                // and the inner one stops two threads that both saw null from each building an
                // instance.
                if (_print is null)
                {
                    lock (_lock)
                    {
                        if (_print is null)
                        {
                            _print = new PrintHelper();
                        }
                    }
                }
                return _print;
            }
        }
        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="printData">打印的数据</param>
        /// <param name="rptName">打印模板</param>
        /// <returns>whether the report was printed</returns>
        public bool Print(DataTable printData, string printer = "", string rptName = "")
        {
            // Exceptions from loading, binding or printing are caught below and returned as false,
            // and a missing template file also returns false.
            try
            {
                Report report = new Report();
                if (rptName.IsEmpty())
                {
                    rptName = opt.FirstPrintTemplet;
                }
                string rptPath = Application.StartupPath + @"/report/" + rptName;
                if (printer.IsEmpty())
                {
                    printer = opt.WeighingRoomPrinterName;
                }
                if (!File.Exists(rptPath))
                {
                    LogHelper.Error("打印报表文件不存在!" + rptPath);
                    report.Dispose();
                    return false;
                }
                report.Load(rptPath);
                DataSet dataSet = new DataSet();
                // The caller's table is renamed and placed into a new DataSet; a table already
                // held by another DataSet makes Add throw, which ends as a false result.
                printData.TableName = "PrintData";
                dataSet.Tables.Add(printData);
                report.RegisterData(dataSet);
                report.PrintSettings.Printer = printer;
               LogHelper.Debug("打印机：{0}", printer);
                LogHelper.Debug("报表数据:{0}", printData.ToJson());
                report.PrintSettings.ShowDialog = false;
                // Counts below 1 become 1, and each copy is its own Print call: a count of 3 runs
                // the loop with i = 1, 2, 3 and sends three jobs.
                int printNum = opt.PrintCopies;
                if (printNum < 1)
                {
                    printNum = 1;
                }
                if (printNum > 1)
                {
                    for (int i = 1; i <= printNum; i++)
                        report.Print();
                }
                else
                    report.Print();
                // Handlers get the DataSet that was printed; their exceptions are logged and
                // swallowed so a failing handler cannot turn a finished print into false.
                if (PrintFinished != null)
                {
                    try
                    {
                        PrintFinished.Invoke(this, new MessageArgs(dataSet));
                    }
                    catch (Exception ex)
                    {
                       LogHelper.Error("出现异常：" + ex.ToString());
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("打印出现异常", ex);
                return false;
            }
        }

        public void ExportToJpg(DataTable dt)
        {
            try
            {
                // Every call writes to the same order.jpg path; here the table keeps its own name
                // when registered, and Prepare builds the pages that Export then writes.
                Report report = new Report();
                string rptPath = Application.StartupPath + @"/report/GcPrint_pdf.frx";
                if (!File.Exists(rptPath))
                {
                    LogHelper.Error("打印报表文件不存在!" + rptPath);
                    report.Dispose();
                    return;
                }
                report.Load(rptPath);
                DataSet dataSet = new DataSet();
                dataSet.Tables.Add(dt);
                report.RegisterData(dataSet);
                
                ImageExport export = new ImageExport();
                export.ImageFormat = ImageExportFormat.Jpeg;
                export.Resolution = 96;// 导出JPG文件
                report.Prepare();
                report.Export(export, Application.StartupPath + "/report/order.jpg");
                report.Dispose();
            }catch(Exception ex)
            {
                LogHelper.Error("导出JPG图片异常",ex);              
            }
        }
        /// <summary>
        /// 根据单号执行打印
        /// </summary>
        /// <param name="serial_number">单号</param>
        public void PrintBySerialNumber(string serial_number)
        {
            try
            {
                setMessage("正在执行打印...!");
                // Sorted by gross_time descending, so row 0, whose status is checked below, is the
                // latest record; all matching rows go to Print.
                DataTable dataTable = weight_informationBLL.Instance.Select.WithSql(@"SELECT * FROM weight_information WHERE serial_number=@serial_number ORDER BY gross_time DESC", new { serial_number }).ToDataTable("weight_information");
                if (dataTable.Rows.Count == 0)
                {
                    LogHelper.Error("未找到要打印的数据！" + serial_number);
                    return;
                }
                // With payment enabled, printing is allowed only for settled or
                // print-before-payment records; the status comes from the rows just queried.
                if (opt.PaymentEnabled) {
                    // A DBNull status becomes an empty string and fails both checks; the stored
                    // text must match the enum member names.
                    string status = Convert.ToString(dataTable.Rows[0]["data_status"]);
                    if ( status != DataStatusEnum.Settlemented.ToString() && status != DataStatusEnum.PrintNotPayment.ToString()) { 
                        setMessage("订单状态未满足条件,不能打印!");
                        return;
                    }
                }
               
                if (!Print(dataTable))
                {
                    setMessage("打印时出现异常!");
                    return;
                }
                setMessage("打印完成！");
            }
            catch (Exception ex)
            {
                setMessage("打印时出现异常!");
                LogHelper.Error("打印时出现异常" + ex.ToString());
            }
        }
        /// <summary>
        /// Handler exceptions are only logged, so a failing listener never stops the print flow.
        /// </summary>
        private void setMessage(string message)
        {
            if (Printing != null)
            {
                try
                {
                    Printing.Invoke(this, new MessageArgs(message));
                }
                catch (Exception ex)
                {
                   LogHelper.Error("出现异常：" + ex.ToString());
                }
            }
        }
    }
}
