/*
 * Collects a vehicle plate for the current weighing and sends the driver to the next step. The
 * plate can come from the on-screen key panel, the physical keyboard, or the camera's recognition
 * event, and all three write into txtCarNo. The shared state lives in the static ClientData:
 * IsFirst selects first or second weighing, WeightInfo is prefilled and later overwritten, and
 * CarNumber holds the last recognised plate. InitForm must run before use because it attaches the
 * key and navigation handlers and shows the camera buttons. On confirm, a first weighing opens
 * First_Step3. A second weighing looks up earlier records and opens Second_Step4 or Second_Step3.
 */
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using ArcSoftFace.Utils;
using Weighing.UserControls;
using SydaDor.Plugin;

namespace Weighing
{
    /// <summary>
    /// 录入车牌号
    /// </summary>
    public class Comm_CarNumber : BaseForm
    {
        /// <summary>
        /// Container released in Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private SydaDor.Controls.HeaderControl header;
        private Weighing.UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        /// <summary>
        /// Shows ClientData.WeightMessage, which is set once in InitForm.
        /// </summary>
        private WeightViewer viewer;
        private System.Windows.Forms.Label lblTip;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Holds the plate being entered. It is written by the camera event, the key panel, the
        /// keyboard handler and InitForm, and btnConfirm_Click reads it after trimming.
        /// </summary>
        private System.Windows.Forms.TextBox txtCarNo;
        private System.Windows.Forms.Panel panelKey;
        /// <summary>
        /// On-screen key panel. Its FontClick is attached in InitForm and inserts the pressed key
        /// into txtCarNo.
        /// </summary>
        private Weighing.UserControls.CarNumberControl carNumber;
        /// <summary>
        /// Hidden by default in InitializeComponent. InitForm shows it only when at least one
        /// enabled camera port is found.
        /// </summary>
        private UIButton btnCamera1;
        private UIButton btnClear;
        private UIButton btnConfirm;
        private UIButton btnCamera2;

        /// <summary>
        /// The same CameraMonitor singleton the constructor subscribes to. It is used here only to
        /// trigger capture by index.
        /// </summary>
        private CameraMonitor view = CameraMonitor.Instance;

        /// <summary>
        /// Controls are built before the subscription, so txtCarNo already exists when a plate
        /// event arrives.
        /// </summary>
        public Comm_CarNumber()
        {
            InitializeComponent();
            CameraMonitor.Instance.PlateNumberChanged += Instance_PlateNumberChanged;
        }

        /// <summary>
        /// Takes the plate text from e.Object and copies it into ClientData.CarNumber and txtCarNo.
        /// </summary>
        private void Instance_PlateNumberChanged(object sender, MessageArgs e)
        {
            var result = e.Object.ToString();
            // "Error" is not stored as the plate, but it still appears in the text box so the
            // driver sees the failure.
            if (result != "Error")
            {
                ClientData.CarNumber = result;
            }
            // Skips the UI update once the text box has been disposed, so an event that arrives
            // after the form closes does not touch a dead control.
            if (!this.txtCarNo.IsDisposed)
            {
                // The camera event may arrive off the UI thread. BeginInvoke queues the update
                // instead of blocking the caller.
                if (this.txtCarNo.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.txtCarNo.Text = result;
                    }));
                }
                else
                {
                    this.txtCarNo.Text = result;
                }
            }
            // The log also records "Error" results, which are not stored.
            LogHelper.Debug("车牌识别返回结果:", result);
        }

        /// <summary>
        /// Calls base.InitForm first, then fills the screen from ClientData and attaches the
        /// handlers that InitializeComponent does not wire.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();
            // First and second weighing show different step images. The path is relative, so
            // Image.FromFile resolves it against the current working directory.
            if (ClientData.IsFirst) { this.step.SetStepImage = Image.FromFile(@"images/comm/step1.2.png"); }
            else { step.SetStepImage = Image.FromFile(@"images/comm/step2.2.png"); };
            viewer.ShowMessage(ClientData.WeightMessage);
            this.lblTitle.Text = "车号";
            // These handlers are attached on each InitForm call rather than in
            // InitializeComponent.
            this.prevHome.HomeClick += PrevHome_HomeClick;
            this.prevHome.PrevClick += PrevHome_PrevClick;
            this.carNumber.FontClick += CarNumber_FontClick;
            if (ClientData.WeightInfo != null) this.txtCarNo.Text = ClientData.WeightInfo.car_number;
            // Runs after the WeightInfo plate, so a recognised or typed plate takes precedence.
            if (ClientData.CarNumber != null) this.txtCarNo.Text = ClientData.CarNumber;
            // Counts only enabled ports whose PortName contains PluginIn.Camera. A disabled camera
            // port is left out of the count.
            var cps = NetPortBLL.Instance.Select.Where(p => p.Enble && p.PortName.Contains(PluginIn.Camera)).ToList();
            LogHelper.Debug("摄像头数量:", cps?.Count);
            // One camera shows only the first button and two show both. Zero or more than two hide
            // both.
            if (cps?.Count == 1)
            {
                this.btnCamera1.Visible = true;
            }else if (cps?.Count == 2)
            {
                this.btnCamera1.Visible = true;
                this.btnCamera2.Visible = true;
            }else
            {
                this.btnCamera1.Visible = false;
                this.btnCamera2.Visible = false;
            }
        }


        private void Instance_MatchCompleted(object sender, MessageArgs e)
        {
            var dict = e.Object as Dictionary<string, float>;
            var txt = "车主请确认";
            if (dict.Count > 0)
            {
                var compare_list = dict.ToList();
                ClientData.VipInfo = ClientData.VipList.FirstOrDefault(p => compare_list.Any(t => t.Key == p.F_Name));
                txt = "车辆不在此处登记，请黑名单";
            }
            else
            {
                ClientData.VipInfo = null;
            }
            if (!this.lblTip.IsDisposed)
            {
                if (this.lblTip.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        this.lblTip.Text = txt;
                    }));
                }
                else
                {
                    this.lblTip.Text = txt;
                }
            }
        }

        private void Instance_ShootCompleted(object sender, MessageArgs e)
        {
            Image img = ImageUtil.readFromFile(e.Object as string);
            if (img != null)
            {
                FaceEngineHelper.GetInstance().Match(img);
            }
            else LogHelper.Debug("拿图失败");
        }

        /// <summary>
        /// Passes the pressed key control as sender so CommonHelper.InsertBlock can take the key's
        /// text into txtCarNo.
        /// </summary>
        void CarNumber_FontClick(object sender, EventArgs e)
        {
            CommonHelper.InsertBlock(this.txtCarNo, sender, false);
        }

        /// <summary>
        /// Replaces this form with the configured home form through App.OpenForm.
        /// </summary>
        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            App.OpenForm(this, CommonHelper.GetHomeForm());
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            // Back goes to Comm_Choice on first weighing or when SecondWeightNotScanCode is set,
            // otherwise to Second_Step2.
            if (ClientData.IsFirst || opt.SecondWeightNotScanCode)
            {
                App.OpenForm(this, new Comm_Choice());
            }
            else
            {
                App.OpenForm(this, new Second_Step2());
            }
        }

        /// <summary>
        /// Trims and checks the plate, stores it in ClientData.WeightInfo.car_number, then branches
        /// on ClientData.IsFirst to choose the next form.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Spaces around the text are not counted, so " AB12345 " counts as 7 characters.
            string no = this.txtCarNo.Text.Trim();
            if (no.Length == 0)
            {
                App.WarningTip("请输入车牌号!");
                return;
            }
            else
            {
                // Plates of 7 or 8 characters pass silently. Any other length asks the driver, and
                // only "No" stops; "Yes" keeps the odd-length plate.
                if (no.Length < 7 || no.Length > 8)
                {
                    if (MessageBox.Show("车牌号长度不正确，继续登记吗？", "车牌号长度不正确，继续登记吗？", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // Requires ClientData.WeightInfo to be non-null. The plate is written before the
            // branch so both paths, including the record lookups, read the confirmed value.
            ClientData.WeightInfo.car_number = no;
            if (ClientData.IsFirst)
            {
                // The plate check runs only when LimitPlateNumber is on and a VIP was matched.
                // Without a match, any plate goes through to First_Step3.
                if (opt.LimitPlateNumber && ClientData.VipInfo != null)
                {
                    // Compares with ==, so the match is exact and case-sensitive. Typed lowercase
                    // letters are uppercased by CarNumber_KeyPress, but camera text is kept as
                    // received.
                    if (ClientData.VipInfo.CarNumberList.FirstOrDefault(x => x == no) == null)
                    {
                        if (MessageBox.Show("请检查车牌号是否登记，否则将无法计量!", "车牌号长度不正确，继续登记吗？", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                App.OpenForm(this, new First_Step3(false));
            }
            else
            {
                // Only the second-weighing lookups run inside this try; the first-weighing branch
                // has no handler.
                try
                {
                    if (opt.EnableReplenishment)
                    {
                        // Takes only the newest record for this plate by weighing_time. The
                        // weighing record is then found through its serial_number.
                        var second = weight_informationBLL.Instance.Select.Where(p => p.car_number == ClientData.WeightInfo.car_number)
                            .OrderByDescending(p => p.weighing_time).ToOne();
                        // Null when no weight_information row carries this plate, so the driver is
                        // sent to Second_Step3 to enter the data.
                        if (second != null)
                        {
                            var weightObject = Bus_WeightBLL.Instance.Select.Where(p => p.serial_number == second.serial_number)
                                .ToOne();
                            if (weightObject != null)
                            {
                                // Only a record no longer in the 一次过磅 state can be turned back into a
                                // gross weight. A record still in 一次过磅 opens directly in
                                // Second_Step4.
                                if (weightObject.data_status != CommEnum.CarStutus.一次过磅)
                                {
                                    // The conversion is allowed once (replenishment_number must be
                                    // 0). It is also limited to ReplenishmentTime hours after
                                    // second_weighing_time. Example: second weighing at 10:00 with
                                    // ReplenishmentTime 2 converts until 12:00.
                                    if (weightObject.replenishment_number == 0)
                                    {
                                        // second_weighing_time is stored as a string and parsed by
                                        // Utils.StrToDateTime, then compared with local
                                        // DateTime.Now.
                                        if (Utils.StrToDateTime(weightObject.second_weighing_time).AddHours(opt.ReplenishmentTime) > DateTime.Now)
                                        {
                                            // The first weight becomes the gross weight. Tare, net
                                            // and second value are cleared so the record is
                                            // re-entered.
                                            weightObject.gross_weight = weightObject.first_weight_value;
                                            weightObject.gross_weight_time = weightObject.first_weighing_time;
                                            // The remark must be built before second_weight_value
                                            // is zeroed, or it would show 0 tonnes.
                                            weightObject.remarks = string.Format("该数据经过二次过磅的{0}吨净重转毛重，请修改使用", weightObject.second_weight_value);
                                            weightObject.tare_weight = 0;
                                            weightObject.net_weight = 0;
                                            weightObject.second_weight_value = 0;
                                            // No save happens in this method. Second_Step4
                                            // receives the changed record through
                                            // ClientData.WeightInfo.
                                            ClientData.WeightInfo = weightObject;
                                            App.OpenForm(this, new Second_Step4());
                                            return;
                                        }
                                    }
                                    // Reached when the record was already converted or the time
                                    // window has passed.
                                    ClientData.WeighingResult = "该车辆存在过磅记录，如此次过磅需重新称量毛重请返回，继续计量请补录！";
                                    // Second_Step3 gets the explanation through
                                    // ClientData.WeighingResult.
                                    App.OpenForm(this, new Second_Step3());
                                }
                                else
                                {
                                    // A record still in the 一次过磅 state is passed on unchanged to
                                    // finish its second weighing.
                                    ClientData.WeightInfo = weightObject;
                                    App.OpenForm(this, new Second_Step4());
                                }
                            }
                            else
                            {
                                // A record in weight_information with no matching weighing record
                                // is treated like an unknown plate.
                                ClientData.WeighingResult = "补录车辆，则该车辆有称重数据但未称量，补录完成后需要重新称量才能计量！";
                                App.OpenForm(this, new Second_Step3());
                            }
                        }
                        else
                        {
                            ClientData.WeighingResult = "补录车辆，则该车辆有称重数据但未称量，补录完成后需要重新称量才能计量！";
                            App.OpenForm(this, new Second_Step3());
                        }
                    }
                    else
                    {
                        // Without replenishment, a plate that has weight_information opens
                        // Second_Step4 with the weighing record found through that row's
                        // serial_number.
                        var info = weight_informationBLL.Instance.GetModelByCarNumber(ClientData.WeightInfo.car_number);
                        if (info != null)
                        {
                            ClientData.WeightInfo = Bus_WeightBLL.Instance.Select.Where(p => p.serial_number == info.serial_number)
                            .ToOne();
                            App.OpenForm(this, new Second_Step4());
                        }
                        else
                        {
                            App.OpenForm(this, new Second_Step3());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged. The form stays open and no next step opens.
                    LogHelper.Error("CarNumber-Confirm-ERROR", ex);
                }
            }
        }

        /// <summary>
        /// Caps the box at 8 trimmed characters. This also catches over-long text from the camera,
        /// the key panel or btnClear's neighbours, because every Text change passes through here.
        /// </summary>
        private void CarNo_TextChanged(object sender, EventArgs e)
        {
            var no = this.txtCarNo.Text.Trim();
            // Works on the trimmed text and drops its last character. Example: "ABCDEFGHI" becomes
            // "ABCDEFGH". Setting Text raises this handler again, which then passes.
            if (no.Length > 8)
            {
                this.txtCarNo.Text = no.Substring(0, no.Length - 1);
                Utils.SetButtonSelected(this.txtCarNo);
            }
        }

        /// <summary>
        /// Codes 97 to 122 are ASCII 'a' to 'z'. Uppercase letters, digits and other keys take the
        /// default path and are inserted by the TextBox itself.
        /// </summary>
        private void CarNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Lowercase a–z is appended in uppercase and marked handled so the lowercase key is
            // not inserted as well. The character is always added at the end.
            if (c >= 97 && c <= 122)
            {
                // Setting Text raises CarNo_TextChanged, so a ninth character appended here is
                // trimmed off again.
                this.txtCarNo.Text = this.txtCarNo.Text + e.KeyChar.ToString().ToUpper();
                e.Handled = true;
            }
            // The caret goes to the end after every key so the next character follows the appended
            // one.
            this.txtCarNo.SelectionStart = this.txtCarNo.Text.Length;
        }

        /// <summary>
        /// Empties only the text box. ClientData.CarNumber keeps the last recognised plate.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtCarNo.Text = string.Empty;
        }

        /// <summary>
        /// Shown when one or two enabled camera ports are found.
        /// </summary>
        private void btnCamera1_Click(object sender, EventArgs e)
        {
            // Index 0 is the first camera; btnCamera2 uses index 1.
            view.trigger(0);
        }

        /// <summary>
        /// Shown only when exactly two enabled camera ports are found.
        /// </summary>
        private void btnCamera2_Click(object sender, EventArgs e)
        {
            view.trigger(1);
        }

        /// <summary>
        /// Releases the component container, if any, before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless 1280×1024 form and wires TextChanged, KeyPress and the four button
        /// clicks. Both camera buttons start hidden until InitForm counts the cameras.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTip = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtCarNo = new System.Windows.Forms.TextBox();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.viewer = new WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panelKey = new System.Windows.Forms.Panel();
            this.carNumber = new Weighing.UserControls.CarNumberControl();
            this.btnCamera1 = new Sunny.UI.UIButton();
            this.btnClear = new Sunny.UI.UIButton();
            this.btnConfirm = new Sunny.UI.UIButton();
            this.btnCamera2 = new Sunny.UI.UIButton();
            this.panelKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Aqua;
            this.lblTip.Location = new System.Drawing.Point(600, 339);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(245, 37);
            this.lblTip.TabIndex = 4;
            this.lblTip.Text = "车主请确认";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(289, 412);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(169, 37);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "录入车牌号";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCarNo
            // 
            this.txtCarNo.Font = new System.Drawing.Font("微软雅黑", 33.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCarNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCarNo.Location = new System.Drawing.Point(464, 402);
            this.txtCarNo.Name = "txtCarNo";
            this.txtCarNo.Size = new System.Drawing.Size(270, 59);
            this.txtCarNo.TabIndex = 7;
            this.txtCarNo.TextChanged += new System.EventHandler(this.CarNo_TextChanged);
            this.txtCarNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CarNumber_KeyPress);
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 5;
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 3;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(31)))), ((int)(((byte)(76)))));
            this.footer.Location = new System.Drawing.Point(0, 999);
            this.footer.Margin = new System.Windows.Forms.Padding(0);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1280, 25);
            this.footer.TabIndex = 2;
            // 
            // step
            // 
            this.step.Location = new System.Drawing.Point(20, 120);
            this.step.Margin = new System.Windows.Forms.Padding(0);
            this.step.Name = "step";
            this.step.Size = new System.Drawing.Size(220, 780);
            this.step.TabIndex = 1;
            // 
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // panelKey
            // 
            this.panelKey.Controls.Add(this.carNumber);
            this.panelKey.Location = new System.Drawing.Point(276, 472);
            this.panelKey.Margin = new System.Windows.Forms.Padding(0);
            this.panelKey.Name = "panelKey";
            this.panelKey.Size = new System.Drawing.Size(980, 510);
            this.panelKey.TabIndex = 10;
            // 
            // carNumber
            // 
            this.carNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.carNumber.Location = new System.Drawing.Point(5, 5);
            this.carNumber.Margin = new System.Windows.Forms.Padding(0);
            this.carNumber.Name = "carNumber";
            this.carNumber.Size = new System.Drawing.Size(970, 500);
            this.carNumber.TabIndex = 0;
            // 
            // btnCamera1
            // 
            this.btnCamera1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCamera1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCamera1.Location = new System.Drawing.Point(965, 402);
            this.btnCamera1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCamera1.Name = "btnCamera1";
            this.btnCamera1.Size = new System.Drawing.Size(140, 60);
            this.btnCamera1.TabIndex = 11;
            this.btnCamera1.Text = "摄像头1";
            this.btnCamera1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCamera1.Visible = false;
            this.btnCamera1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCamera1.Click += new System.EventHandler(this.btnCamera1_Click);
            // 
            // btnClear
            // 
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Location = new System.Drawing.Point(745, 401);
            this.btnClear.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 60);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "清 除";
            this.btnClear.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.Location = new System.Drawing.Point(855, 401);
            this.btnConfirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(100, 60);
            this.btnConfirm.TabIndex = 11;
            this.btnConfirm.Text = "确 认";
            this.btnConfirm.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCamera2
            // 
            this.btnCamera2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCamera2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCamera2.Location = new System.Drawing.Point(1115, 401);
            this.btnCamera2.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCamera2.Name = "btnCamera2";
            this.btnCamera2.Size = new System.Drawing.Size(140, 60);
            this.btnCamera2.TabIndex = 11;
            this.btnCamera2.Text = "摄像头2";
            this.btnCamera2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCamera2.Visible = false;
            this.btnCamera2.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCamera2.Click += new System.EventHandler(this.btnCamera2_Click);
            // 
            // Comm_CarNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCamera2);
            this.Controls.Add(this.btnCamera1);
            this.Controls.Add(this.panelKey);
            this.Controls.Add(this.txtCarNo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Comm_CarNumber";
            this.Text = "录入车牌号";
            this.panelKey.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
