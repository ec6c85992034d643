/*
 * Home is the kiosk start screen. The constructor styles the two corner buttons and sets
 * ClientData.Uploading to true. InitForm fills the texts from opt, shows or hides the mode
 * buttons, starts the one-second timer and starts a recording thread for each enabled port named
 * with 摄像头. Each weighing button writes its mode and message into the shared ClientData, then
 * passes control to the next form through App.OpenForm. Every timer tick calls Stop on the
 * CameraMonitor singleton that other forms share.
 */
using FreeSql;
using SydaDor.Entity;
using SydaDor.BLL;
using SydaDor.Plugin;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using SydaDor.Common;
using System.Threading;
using ResourcesOpt = Weighing.Properties.Resources;

namespace Weighing
{
    public partial class Home : BaseForm,IMainForm
    {
        //多窗体共享摄像头监控类用单例模式
        CameraMonitor view = CameraMonitor.Instance;
        /// <summary>
        /// 构造函数，初始化按钮
        /// </summary>
        public Home()
        {
            InitializeComponent();
            // btnLeft and btnRight sit on the panels' background images. The transparent flat
            // style lets only the image show. In the designer both buttons are wired to
            // btnLeft_Click.
            SetButtenStyle(this.btnLeft);
            SetButtenStyle(this.btnRight);
            ClientData.Uploading = true;//主页加载时即开启通讯
        }

        void IMainForm.InitForm() { }
        public string GetPluginName() { return "SydaDor.Weighing.Plugin.Home"; }

        /// <summary>
        /// 设置按钮样式
        /// </summary>
        private void SetButtenStyle(Button btn)
        {
            // Every color is transparent and the border width is 0, so the button looks the same
            // at rest, under the mouse and while pressed.
            btn.FlatStyle = FlatStyle.Flat; btn.ForeColor = Color.Transparent; btn.BackColor = Color.Transparent;
            btn.FlatAppearance.BorderSize = 0; btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
        }
        protected override void InitForm()
        {
            base.InitForm();
            // Only primary screens up to 1280 pixels wide are maximized and set topmost. The
            // layout is drawn for 1280x1024.
            if (Screen.PrimaryScreen.Bounds.Width <= 1280)
            {
                this.WindowState = FormWindowState.Maximized;//窗口最大化显示
                this.TopMost = true;//窗口最大化显示
            }
            this.lblCert.Visible = false;
            this.lblView.Visible = false;

            picLogo.Image = ResourcesOpt.logo;
            lblCompanyName.Text = opt.SoftwareOrganization;
            picHour24.Image = ResourcesOpt.hour24;
            header.BackColor = ColorTranslator.FromHtml("#324FA2");
            body.BackColor = ColorTranslator.FromHtml("#0D2A50");
            lblSoftName.Text = opt.MainFormTitle;
            lblSystemName.Text = opt.MainFormTitle;
            lblTel1.Text = "销售热线：" + opt.SaleTel1;
            lblTel2.Text = "技 术 支 持：" + opt.SupportPhone;
            btnCarPlan.Visible = opt.EnableCarPlanWeighing;
            // With car-plan weighing off, the face button takes the car-plan slot at y=473, so
            // there is no gap below the standard button at y=370.
            if (!opt.EnableCarPlanWeighing)
                btnFace.Location = btnCarPlan.Location;
            btnFace.Visible = opt.EnableFaceWeighing;
            opt.StartWeighingText = "称";
            this.lblCert.Visible = true;            
            this.lblView.Visible = true;
            // The button text always comes from the value assigned to opt.StartWeighingText just
            // above.
            btnStandard.Text = opt.StartWeighingText;
            // The guard stops a repeated InitForm call from restarting a timer that is already
            // running.
            if (!timer1.Enabled)
            {
                timer1.Enabled = true;
                timer1.Interval = 1000;
                timer1.Start();
            }

            var list = NetPortBLL.Instance.Select.Where(c => c.Enble
                && (c.PortName.Contains("摄像头") || c.PortName.Contains("CCTV-"))).ToList();
            if (list?.Count > 0)
            {
                foreach (var model in list)
                {
                    // The number after the prefix becomes a zero-based slot. For example, "摄像头1"
                    // leaves "1", and 1 - 1 gives slot 0. "CCTV-2" gives slot 1.
                    int index = 1;//摄像头端口号
                    if (model.PortName.Contains("摄像头"))
                    {
                        //"摄像头1"
                        index = Utils.StrToInt(model.PortName.Replace("摄像头", string.Empty), 0) - 1;
                    }
                    else
                    {
                        //"CCTV-1"
                        index = Utils.StrToInt(model.PortName.Replace("CCTV-", string.Empty), 0) - 1;
                    }
                    // The call passes 15 and 10 as fallback values when the configured durations
                    // are not numbers.
                    view.m_RecordTimes_Max[index] = Utils.StrToInt(model.MaxRecordDuration, 15);//载入配置 单次录像最长时间
                    view.m_RecordTimes_Min[index] = Utils.StrToInt(model.MinRecordDuration, 10);//载入配置 单次录像最短时间
                    // CCTV- ports only load their recording limits. Only 摄像头 ports start a
                    // recording thread.
                    if (model.PortName.Contains("摄像头"))
                    {
                        // The thread is a background thread, so it does not keep the process alive
                        // after the forms close.
                        new Thread(() => view.RecordThread(model.IP, model.Port, model.UserName, model.UserPassWord)) { IsBackground = true }.Start();
                    }
                }
            }
        }

        private void Home_Load(object sender, EventArgs e)
        {
            try
            {
                // The path is relative, so it is resolved against the working directory. Failures
                // are logged and the form still loads.
                SoundPlayer soundPlayer = new SoundPlayer("media//Hello.wav");
                soundPlayer.Play();
            }
            catch (Exception ex)
            {
                SydaDor.Common.LogHelper.Error($"Home_Load(SoundPlayer soundPlayer.Play()):", ex);
            }
        }

        private void Home_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            //解决Timer会执行两次问题
            Utils.iCount_Timer += 1;
            // With Interval 1000, recording is stopped about once a second while the timer is
            // running.
            view.Stop();//停止录像
        }
        /// <summary>
        /// 人脸称重按钮点击事件
        /// </summary>
        private void btnFace_Click(object sender, EventArgs e)
        {
            // Each weighing button sets ClientData.Uploading to false and sets the mode before
            // opening its form.
            ClientData.Uploading = false;//开始称重时停止自动通讯
            ClientData.WeighingMode = WeighingModeEnum.FaceMode;//称重模式 按人脸称重
            ClientData.WeightMessage = "按住下面的开关称重";
            ClientData.IsShow = false;
            App.OpenForm(this, new FaceAuthentication());
        }
        /// <summary>
        /// 车辆预约称重按钮点击事件
        /// </summary>
        private void btnCarPlan_Click(object sender, EventArgs e)
        {
            ClientData.Uploading = false;//开始称重时停止自动通讯
            ClientData.WeighingMode = WeighingModeEnum.AppointmentMode;//称重模式 车辆预约
            ClientData.WeightMessage = "扫一扫";
            ClientData.IsShow = false;
            // A new Bus_Weight replaces the previous weighing data before scanning starts.
            ClientData.WeightInfo = new Bus_Weight() { memo18 = "扫一扫" };//手动初始化正常称重业务数据
            App.OpenForm(this, new Comm_Scanner());
        }
        /// <summary>
        /// 称重业务按钮点击事件
        /// </summary>
        private void btnStandard_Click(object sender, EventArgs e)
        {
            ClientData.Uploading = false;//开始称重时停止自动通讯
            ClientData.WeighingMode = WeighingModeEnum.Carded;//称重模式刷卡称重
            // The previous card's id, number, name and order are cleared so that none of them
            // carry into the new card session.
            ClientData.CardId = string.Empty;//刷卡称重 车卡信息清空
            ClientData.CardNo = string.Empty;//刷卡称重 车卡信息清空
            ClientData.CardName = string.Empty;//刷卡称重 车卡信息清空
            ClientData.OrderInfo = null;//刷卡称重 车卡信息清空
            ClientData.WeightMessage = "请读卡";
            // Only card mode takes IsShow from opt.ShowWeight. The other modes set it to false.
            ClientData.IsShow = opt.ShowWeight;
            App.OpenForm(this, new Comm_Choice());
        }

        private void lblView_Click(object sender, EventArgs e)
        {
            
        }

        private void lblCert_Click(object sender, EventArgs e)
        {
            string file = opt.CertificateFile;
            // Nothing happens when the path is empty or the file is missing. The using block
            // disposes the dialog after ShowDialog returns.
            if (!file.IsEmpty() && File.Exists(file))
            {
                using (ImageForm frm = new ImageForm(file)) { frm.Text = "查看证书"; frm.ShowDialog(this); }
            }
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Clicking either corner button opens Login.
            App.OpenForm(this, new Login());
        }
    }
}
