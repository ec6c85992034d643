/*
 * Shows the current weighing record from ClientData.WeightInfo on a ticket preview panel and in
 * the weight viewer, then prints it through the shared PrintHelper. InitForm fills the labels with
 * InitData, then either calls Print at once or shows only picRePrint, depending on the stored
 * print count. Print looks the record up again by serial number and blocks unpaid vehicles in
 * unattended mode when payment is enabled. It then prints and opens Second_Step7. When PrintHelper
 * raises PrintFinished, the handler increments times_of_prints in the database and copies the new
 * count onto ClientData.WeightInfo.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using SydaDor.Common;
using SydaDor.Entity;
using SydaDor.Controls;
using SydaDor.BLL;
using Weighing.UserControls;
using FreeSql;

namespace Weighing
{
    public partial class Second_Step6 : BaseForm
    {
        public Second_Step6()
        {
            InitializeComponent();

            // PrintHelper.Instance is shared, so this handler is detached again when this form
            // is disposed.
            PrintHelper.Instance.PrintFinished += Instance_PrintFinished;
            this.Disposed += (s, e) => PrintHelper.Instance.PrintFinished -= Instance_PrintFinished;
        }

        /// <summary>
        /// Reads the first row of the DataSet passed in e.Object. Column "路号" selects the record to
        /// update, and "self_img_upload" is read as the earlier count, with 0 as the fallback. The
        /// database adds 1 in SQL, while the local copy becomes the value read plus one, so a read
        /// of 1 stores 2.
        /// </summary>
        private void Instance_PrintFinished(object sender, SydaDor.Common.MessageArgs e)
        {
            DataSet ds = e.Object as DataSet;
            string ControlNumber = ds.Tables[0].Rows[0]["路号"].ToString();
            LogHelper.Trace("回调更新的路号" + ControlNumber);
            int times_of_prints = Utils.ObjToInt(ds.Tables[0].Rows[0]["self_img_upload"], 0);
            //做更新操作
            weight_informationBLL.Instance.Update.Set(m_weight => m_weight.times_of_prints + 1)
                .Set(m_weight => m_weight.update_time == DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                .Where(m_weight => m_weight.serial_number == ControlNumber).ExecuteAffrows();
            if (ClientData.WeightInfo != null)
            {
                ClientData.WeightInfo.times_of_prints = times_of_prints + 1;
            }
        }

        protected override void InitForm()
        {
            base.InitForm();

            step.SetStepImage = Properties.Resources.step6;//设置步骤条

            viewer.ShowMessage(ClientData.WeightMessage);
            //打印票据，打印成功之后，跳转到下一步
            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;
            InitData();
            LogHelper.Debug($"已打印次数{ClientData.WeightInfo.times_of_prints}");
            // Worked example: a count of 2 still shows picPrint and prints automatically; a count
            // of 3 shows only picRePrint and does not print.
            if (ClientData.WeightInfo.times_of_prints > 2)//已经打印超过2次了，就不显示可以打印，只能显示补打
            {
                picPrint.Visible = false;
                picRePrint.Visible = true;
            }
            else { picPrint.Visible = true; picRePrint.Visible = false;Print(); }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData()
        {
            if (ClientData.WeightInfo != null)
            {
                //赋值-->打印票据
                lblCarNumber.Text = ClientData.WeightInfo.car_number;
                lblVariety.Text = ClientData.WeightInfo.variety;
                lblSpecification.Text = ClientData.WeightInfo.specification;
                lblRemark.Text = ClientData.WeightInfo.remarks;
                lblConsignee.Text = ClientData.WeightInfo.consignee;
                lblConsigner.Text = ClientData.WeightInfo.consigner;
                lblSign.Text = string.Empty;
                lblCode.Text = ClientData.WeightInfo.serial_number;
                lblPrintDate.Text = ClientData.WeightInfo.update_time;
                lblStationName.Text = ClientData.WeightInfo.stationname;
                //赋值--》毛重
                DateTime weigth1 = DateTime.Now;
                if ((!string.IsNullOrWhiteSpace(ClientData.WeightInfo.gross_weight_time)) && DateTime.TryParse(ClientData.WeightInfo.gross_weight_time, out weigth1))
                {
                    lblWeightDate1.Text = weigth1.ToString("yyyy-MM-dd");
                    lblWeightTime1.Text = weigth1.ToString("HH:mm:ss");
                    lblWeightName1.Text = ClientData.WeightInfo.stationname;
                    lblWeightType1.Text = ClientData.WeightInfo.weighing_type;
                }

                //赋值--》皮重
                DateTime weigth2 = DateTime.Now;
                if ((!string.IsNullOrWhiteSpace(ClientData.WeightInfo.tare_weight_time)) && DateTime.TryParse(ClientData.WeightInfo.tare_weight_time, out weigth2))
                {
                    lblWeightDate2.Text = weigth2.ToString("yyyy-MM-dd");
                    lblWeightTime2.Text = weigth2.ToString("HH:mm:ss");
                    lblWeightName2.Text = ClientData.WeightInfo.stationname;
                    lblWeightType2.Text = ClientData.WeightInfo.weighing_type;
                }
                lblWeightFee.Text = ClientData.WeightInfo.money.ToString();
                lblPayType.Text = ClientData.WeightInfo.memo11;
                lblPayOrderNo.Text = ClientData.WeightInfo.memo12;

                // The later of the two weighing times decides which weight is shown. If neither
                // time parses, weigth2 was taken after weigth1, so the tare weight is shown.
                if (weigth1 > weigth2)
                {
                    viewer.Value = ClientData.WeightInfo.gross_weight.ToString();
                }
                else
                {
                    viewer.Value = ClientData.WeightInfo.tare_weight.ToString();
                }
            }
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            //跳转至主页
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            //跳转至上一步
            SydaDor.Plugin.App.OpenForm(this, new Second_Step5_Pay(), true);
        }

        /// <summary>
        /// Hiding the clicked image before printing means it cannot be clicked again. If Print
        /// returns early, the image stays hidden.
        /// </summary>
        private void picRePrint_Click(object sender, EventArgs e)
        {
            LogHelper.Debug("点击打印图片");
            picRePrint.Visible = false;
            Print();
        }

        private void picPrint_Click(object sender, EventArgs e)
        {
            LogHelper.Debug("点击打印图片");
            picPrint.Visible = false;
            Print();
        }

        /// <summary>
        /// 打印票据
        /// </summary>
        private void Print()
        {
            // The title is reset first, so an early return for a missing record still leaves
            // "票据打印中..." on screen.
            try
            {
                lblTitle.Text = "票据打印中...";

                //看看weighing_information中是否存在称重号
                var weigh_info = weight_informationBLL.Instance.Select.WithSql("SELECT * FROM weighing_information WHERE `控制号码`=@serial_number;", new { serial_number = ClientData.WeightInfo.serial_number }).ToDataTable("Name");
                // The query result table is passed unchanged to PrintHelper.Print below. An empty
                // result means there is nothing to print, so the method only logs and stops.
                if (weigh_info.Rows.Count == 0)
                {
                    LogHelper.Error("称重信息中没有该流水号" + ClientData.WeightInfo.serial_number);
                    return;
                }

                //先判断是否使用无人值守功能来进行判断是否有缴费功能
                if (ClientData.WeighingMode == WeighingModeEnum.UnAttendedStation && opt.PaymentEnabled)
                {
                    //再看看汽车状态
                    string DataStatus = ClientData.WeightInfo.data_status;
                    if (DataStatus != DataStatusEnum.完成缴费.ToString() && DataStatus != DataStatusEnum.已出门.ToString())
                    {
                        lblTitle.Text = ("该车辆未缴费！");
                        return;
                    }
                }


                // The next form is opened as soon as this call returns. The print count is updated
                // separately in Instance_PrintFinished.
                PrintHelper.Instance.Print(weigh_info, string.Empty, opt.SecondPrintTemplet);
                
                lblTitle.Text = "称重完成，即将跳转到下一页面";

                SydaDor.Plugin.App.OpenForm(this, new Second_Step7(), true);
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the print or the navigation ends here and leaves
                // the user on this form.
                lblTitle.Text = "出现异常，请联系管理员！";
                LogHelper.Error("打印出现异常||", ex);
            }
        }
    }
}
