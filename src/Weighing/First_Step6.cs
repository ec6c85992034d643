/*
 * Shows the step after weighing is done: the gross weight, the print status title, and buttons for
 * home, reprint and supplementary weighing. The shared PrintHelper raises the Printing and
 * PrintFinished events, which update the title. On PrintFinished the print count is raised by one,
 * both in the weight_information record with the matching serial number and in
 * ClientData.WeightInfo. InitForm expects ClientData.WeightInfo to be set already.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ArcSoftFace.Utils;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using SydaDor.Plugin;
using Weighing.UserControls;
using SydaDor.Res;

namespace Weighing
{
    // ReSharper disable once InconsistentNaming
    public partial class First_Step6 : BaseForm
    {
        public First_Step6()
        {
            InitializeComponent();

            // This sets the initial reprint visibility only; InitForm can hide the button again.
            if (opt.EnableReprint)
            {
                picRePrint.Visible = true;
            }
            else
            {
                picRePrint.Visible = false;
            }
            // The handlers attach to the shared PrintHelper instance and are detached again
            // when this form is disposed.
            PrintHelper.Instance.PrintFinished += Instance_PrintFinished;
            PrintHelper.Instance.Printing += Instance_Printing;
            this.Disposed += (s, e) =>
            {
                PrintHelper.Instance.PrintFinished -= Instance_PrintFinished;
                PrintHelper.Instance.Printing -= Instance_Printing;
            };

        }
        
        /// <summary>
        /// 正在打印---事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_Printing(object sender, MessageArgs e)
        {
            // A payload that is not a string gives null here, which blanks the title.
            string title = e.Object as String;
            lblTitle.Text = title;
        }

        /// <summary>
        /// 打印Print
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_PrintFinished(object sender, MessageArgs e)
        {
            // This assumes the DataSet's first table has at least one row; an empty table throws
            // here. The serial number keys the database update below.
            string serialsNumner = ((DataSet)e.Object).Tables[0].Rows[0]["serial_number"].ToString();
            LogHelper.Trace("计算结束解析称重记录：" + serialsNumner);
            // This is the stored count before this print. With a stored 2, the in-memory record
            // becomes 3, matching the database increment.
            var printCount = Utils.ObjToInt(((DataSet) e.Object).Tables[0].Rows[0]["times_of_prints"], 0);//打印次数
            weight_informationBLL.Instance.Update.Set(x => x.times_of_prints + 1)
                .Set(x=>x.update_time == DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                .Where(x => x.serial_number == serialsNumner)
                .ExecuteAffrows();
            if (ClientData.WeightInfo != null)
            {
                ClientData.WeightInfo.times_of_prints = printCount + 1;
            }
            

            // A positive InputWeight selects SecondPrinted; otherwise PrintCompleted. This is the
            // same choice InitForm makes.
            if (ClientData.WeightInfo != null && ClientData.WeightInfo.InputWeight.ToInt() > 0)
            {
                lblTitle.Text = opt.SecondPrinted;
            }
            else
            {
                lblTitle.Text = opt.PrintCompleted;
            }
        }


        protected override void InitForm()
        {
            base.InitForm();

            step.SetStepImage = ImgRes.step6;
            viewer.ShowMessage(ClientData.WeightMessage);

            // This reads WeightInfo without a null check, unlike the PrintFinished handler.
            if (ClientData.WeightInfo.InputWeight.ToInt() > 0)
            {
                lblTitle.Text = opt.SecondPrinted;
            }
            ClientData.CarNumber = string.Empty;
            ClientData.Uploading = true;
            prevHome.HomeClick += PrevHome_HomeClick;

            prevHome.DisplayPrev = false;
            viewer.Value = ClientData.WeightInfo.gross_weight.ToString();
            // && binds tighter than ||, so both buttons are hidden when SecondPayPrint is on with
            // no InputWeight, or FirstWeightNotPrint is on, or reprint is disabled.
            if (opt.SecondPayPrint && !ClientData.WeightInfo.InputWeight.HasValue || opt.FirstWeightNotPrint || !opt.EnableReprint)
            {
                picFix.Visible = false;
                picRePrint.Visible = false;
                lblTitle.Text = opt.Weighed_Message;
                
            }
            
            SpeakUtil.SpeechAsync(opt.SpeakStr1);
            print.PicVisible = false;
            print.InitData();
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            App.OpenForm(this, new First_UserInfo4(), true);
        }

        private void picHome_Click(object sender, EventArgs e)
        {
            App.OpenForm(this, new First_UserInfo4(), true);
        }


        /// <summary>
        /// 重新打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRePrint_Click(object sender, EventArgs e)
        {
            // picFix_Click is called after the reprint request, so the supplementary weigh dialog
            // opens modally. The reprint button is hidden only once that dialog closes.
            PrintHelper.Instance.PrintBySerialNumber(ClientData.WeightInfo.serial_number);
            picFix_Click(sender,e);
            picRePrint.Visible = false;

        }

        /// <summary>
        /// 补称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picFix_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns.
            using (var form = new SupplementWeighForm())
            {
                form.ShowDialog(this);
            }
        }
    }
}
