/*
 * Prints one payment through a FastReport template. The model is registered as a one-item data
 * source. Each public property whose name matches a report parameter is copied into that
 * parameter, and the report is then printed without showing a dialog.
 */
using FastReport;
using FastReport.Data;
using System.Collections.Generic;
using System.Reflection;
using Weighing.BLL;

namespace Weighing
{
    public sealed class PaymentReportPrinter
    {
        public PaymentReportPrinter() { }

        public static void PrintPayment(PaymentPrintModel paymentPrintModel)
        {
            string reportPath = ResDic.mg("zv.key1");//打印报表路径
            Report report = new Report();
            report.Load(reportPath);
            report.RegisterData(new List<PaymentPrintModel>() { paymentPrintModel }, ResDic.mg("zv.key2"));
            foreach (PropertyInfo pro in paymentPrintModel.GetType().GetProperties())
            {
                var v = pro.GetValue(paymentPrintModel, null);
                var Parameter = report.Parameters.FindByName(pro.Name);//检测是否有对应的报表参数
                if (Parameter != null)
                {
                    Parameter.Value = v;
                }
            }
            report.PrintSettings.ShowDialog = false;
            report.Print();
            // Runs only after Print returns, so if Load or Print throws, this line is not reached.
            report.Dispose();
        }
    }
}
