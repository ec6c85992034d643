/*
 * Builds the weighing record for one vehicle pass and then saves it and moves the kiosk to the
 * next screen. LoadData reads the scale through the serial port and fills the shared
 * ClientData.WeightInfo record. A scanner entry fills it as the second pass and any other entry as
 * the first pass, with price, money and member discount. The confirm click checks the printer and
 * the displayed weight, then calls LoadData again to rebuild the record. It then takes a camera
 * snapshot, starts port checks on a background thread, inserts or updates the record, and opens
 * the payment, finish or print screen by weighing mode and options. The record, the camera helper
 * and the serial port helper are shared with other forms, and closing this form closes the camera.
 */
using AForge.Controls;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using Weighing.UserControls;
using Weighing.Properties;

namespace Weighing
{
    public class First_Step3 : BaseForm
    {
        /// <summary>
        /// The scanner flag is stored before the controls exist. The camera helper is handed the
        /// player only after InitializeComponent has created it.
        /// </summary>
        public First_Step3(bool scanner = false)
        {
            isScanner = scanner;

            InitializeComponent();           

            //初始化摄像头设置
            CameraHelper.GetInstance().InitVideoPlayer(videoPlayer);
        }

        /// <summary>
        /// Handlers are wired before LoadData runs, so the first fill of the record happens with
        /// every click route already in place.
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();

            //步骤图
            step.SetStepImage = Resources.称重3;

            // The weighing message is taken from ClientData, so the same text appears on every
            // form that shows it.
            viewer.ShowMessage(ClientData.WeightMessage);


            // Home and Prev both leave this form without saving, so a record filled by LoadData
            // but never confirmed is not written here.
            prevHome.HomeClick += PrevHome_HomeClick;
            prevHome.PrevClick += PrevHome_PrevClick;

            print.PicClick += Print_PicClick;

            LoadData();
        }

        /// <summary>
        /// Overwritten from the serial port at the start of each LoadData call, and then used for
        /// every weight and fee that call computes.
        /// </summary>
        decimal lastWeight;
        /// <summary>
        /// Set only by the constructor. It selects the second-pass branch in LoadData for the life
        /// of the form.
        /// </summary>
        bool isScanner;
        /// <summary>
        /// Can run more than once per form, at load and again on confirm. Each run rewrites times,
        /// weights and fees on the same shared record, so values from an earlier run do not survive
        /// unless a branch leaves them alone.
        /// </summary>
        public void LoadData()
        {
            lastWeight = SerialPortUtil.Instance.CurrentWeight.ToDecimal();

            // Defaults apply only to records not yet saved, and an existing serial number is kept.
            if (string.IsNullOrEmpty(ClientData.WeightInfo.id))
            {
                if (string.IsNullOrWhiteSpace(ClientData.WeightInfo.serial_number))
                {
                    // A number is only requested when none exists, so calling LoadData again keeps
                    // the first number issued.
                    ClientData.WeightInfo.serial_number = Bus_WeightBLL.Instance.GetNewNumber();
                }
                ClientData.WeightInfo.stationid = opt.DordadorStationId;
                ClientData.WeightInfo.stationname = opt.StationName;
                ClientData.WeightInfo.unit1 = "公吨";
                ClientData.WeightInfo.uploadKdState = 0;
                // Both branches below write their own timestamps afterwards, and the scanner
                // branch rewrites this one too.
                ClientData.WeightInfo.weighing_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ClientData.WeightInfo.weighing_type = "正常过磅";
            }


            // A scanner entry is the second pass, so the current reading becomes both the second
            // weight and the tare.
            if (isScanner)
            {
                ClientData.WeightInfo.second_weighing_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Second weight and tare both take the same reading. For example, a reading of
                // 12.0 sets both to 12.0, and the first weight is left as it was.
                ClientData.WeightInfo.second_weight_value = lastWeight;
                ClientData.WeightInfo.tare_weight = lastWeight;
                ClientData.WeightInfo.tare_weight_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ClientData.WeightInfo.weighing_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // Only member plates are charged on the second pass. Other plates are saved with
                // zero money and zero charges.
                if (CommonHelper.IsVipCarnumber(ClientData.WeightInfo.car_serial))
                {
                    //赋值单价 
                    var priceModel = CommonHelper.GetWeightPriceModel(lastWeight);
                    // With no model, or one whose IsPrice is false, the price keeps whatever value
                    // the record already held.
                    if (priceModel != null && priceModel.IsPrice)
                    {
                        ClientData.WeightInfo.price = priceModel.Price;
                    }
                    // Money is computed from the weight whether or not a price model was found.
                    ClientData.WeightInfo.money = CommonHelper.WeightToMoney(lastWeight);
                    LogHelper.Info("称重信息编号{0}:,价格{1}，金额{2}，总金额{3}", ClientData.WeightInfo.serial_number, ClientData.WeightInfo.price, lastWeight, ClientData.WeightInfo.money);
                    ClientData.WeightInfo.weighing_charges = ClientData.WeightInfo.money;
                }
                else
                {
                    LogHelper.Info("编号{0},非会员车辆，进行处理", ClientData.WeightInfo.serial_number);
                    // Both money and charges are reset, so a value from an earlier LoadData run
                    // cannot carry over to a non-member plate.
                    ClientData.WeightInfo.money = 0;
                    ClientData.WeightInfo.weighing_charges = 0;
                }

                // The net weight is the absolute difference, so it never goes negative whichever
                // pass was heavier. For example, 30.5 and 12.0 give 18.5.
                if(ClientData.WeightInfo.first_weight_value > ClientData.WeightInfo.second_weight_value)
                {
                    ClientData.WeightInfo.net_weight = ClientData.WeightInfo.first_weight_value - ClientData.WeightInfo.second_weight_value;
                }else
                {
                    ClientData.WeightInfo.net_weight = ClientData.WeightInfo.second_weight_value - ClientData.WeightInfo.first_weight_value;
                }

                // On an unsaved record the confirm click replaces this status before the insert.
                // On an already saved record the update keeps it.
                ClientData.WeightInfo.data_status = DataStatusEnum.待审批.ToString();
            }
            else
            {
                // The first-pass branch rewrites first weight, gross and times on every run, so
                // confirming replaces the values taken when the form opened.
                ClientData.WeightInfo.first_weighing_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                //输入预皮
                decimal inputGross = ClientData.WeightInfo.InputWeight.ToDecimal();
                // Gross and first weight start equal to the reading. The pre-tare check below may
                // then replace gross.
                ClientData.WeightInfo.gross_weight = lastWeight;
                ClientData.WeightInfo.first_weight_value = lastWeight;
                ClientData.WeightInfo.gross_weight_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // A typed pre-tare is compared with the scale reading, and the larger becomes
                // gross and the smaller tare. For example, scale 12 and input 30 give gross 30,
                // tare 12 and net 18. With no input, net_weight is left as it was.
                if (inputGross > 0)
                {
                    // Equal values take the else branch. For example, scale 20 and input 20 give
                    // gross 20, tare 20 and net 0.
                    if (inputGross > ClientData.WeightInfo.gross_weight)
                    {
                        ClientData.WeightInfo.gross_weight = inputGross;
                        ClientData.WeightInfo.tare_weight = lastWeight;
                        // The two memo values swap places between the branches, so memo8 and memo9
                        // together record which side the typed value was on.
                        ClientData.WeightInfo.memo8 = "预皮大于重量";
                        ClientData.WeightInfo.memo9 = "预皮替换";
                    }
                    else
                    {
                        ClientData.WeightInfo.gross_weight = lastWeight;
                        ClientData.WeightInfo.tare_weight = inputGross;
                        ClientData.WeightInfo.memo8 = "预皮替换";
                        ClientData.WeightInfo.memo9 = "预皮大于重量";
                    }//重新给称重时间赋值
                    ClientData.WeightInfo.gross_weight_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    ClientData.WeightInfo.tare_weight_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    // Net is always gross minus tare here and cannot go negative, because the
                    // larger value was made gross.
                    ClientData.WeightInfo.net_weight = ClientData.WeightInfo.gross_weight - ClientData.WeightInfo.tare_weight;

                }
                else
                {
                    // Tare and net are not touched without a typed value, so they keep whatever
                    // the record already held.
                    ClientData.WeightInfo.memo8 = "预皮替换";
                }


                //赋值单价 
                var price = lastWeight;
                var priceModel = CommonHelper.GetWeightPriceModel(price);
                if (priceModel != null && priceModel.IsPrice)
                {
                    ClientData.WeightInfo.price = priceModel.Price;
                }

                ClientData.WeightInfo.money = CommonHelper.WeightToMoney(price);
                LogHelper.Info("称重信息编号{0}:,价格{1}，金额{2}，总金额{3}", ClientData.WeightInfo.serial_number, ClientData.WeightInfo.price, price, ClientData.WeightInfo.money);


                ClientData.WeightInfo.weighing_charges = ClientData.WeightInfo.money;
                // Charges and first fee start equal to the undiscounted money, and the member
                // block below may lower all three.
                ClientData.WeightInfo.first_fee = ClientData.WeightInfo.money;

                //VIP车辆处理
                if (ClientData.VipInfo != null)
                {
                    // The member ratio is a percentage. For example, money 50 with ratio 80 gives
                    // 40. The undiscounted amount stays only in the log above, and charges and
                    // first fee take the discounted value.
                    ClientData.WeightInfo.money = ClientData.WeightInfo.money * CommonHelper.GetPriceRatio(ClientData.VipInfo) * 0.01M;
                    // The ratio is also stored as text, so the saved record shows which percentage
                    // was applied.
                    ClientData.WeightInfo.memo15 = CommonHelper.GetPriceRatio(ClientData.VipInfo).ToString();
                    ClientData.WeightInfo.weighing_charges = ClientData.WeightInfo.money;
                    ClientData.WeightInfo.first_fee = ClientData.WeightInfo.money;
                }
            }
            // Called last, after every branch has written its fields into the shared record.
            print.InitData();
        }

        private void Print_PicClick(object sender, EventArgs e)
        {
            // The Name of the clicked picture box selects the form to show.
            PictureBox pic = (PictureBox)sender;
            // The opened form replaces this one. No save happens on this path.
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.CreatForm(pic.Name));
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            // The record is neither saved nor cleared when going home from here.
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }
        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            // Prev returns to the entry screen of the current mode.
            if (ClientData.WeighingMode == WeighingModeEnum.磅上称重)
            {
                SydaDor.Plugin.App.OpenForm(this, new Comm_Scanner(), true);
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Comm_CarNumber(), true);
            }
        }

        /// <summary>
        /// The copy is looked up by serial number. Its result is only logged, so a failed copy does
        /// not stop the flow.
        /// </summary>
        private void CopyData()
        {


            // A positive return is logged as success. Zero or less is logged as failure, and the
            // flow goes on either way.
            if (weight_informationBLL.Instance.CopyTable(ClientData.WeightInfo.serial_number) > 0)
            {
                LogHelper.Debug("站级称重信息,数据复制车监管:{0}", ClientData.WeightInfo.serial_number);
            }
            else
            {
                LogHelper.Debug("站级称重信息,数据复制车监管失败:{0}", ClientData.WeightInfo.serial_number);
            }
        }
        /// <summary>
        /// Runs its checks, the rebuild, the snapshot, the save and the routing in that order
        /// inside one try. An exception at any step is logged and shown in a message box, and any
        /// steps already done, such as a snapshot or an insert, are not undone.
        /// </summary>
        private void picConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing printer stops the click before the weight check, so nothing is rebuilt
                // or saved.
                if (!SerialPortUtil.Instance.IsPrinter)
                {
                    SydaDor.Plugin.App.WarningTip("请正确连接打印机!");
                    return;
                }
                LogHelper.Debug($"数据{lastWeight},数据{viewer.Value}");
                // The displayed value is parsed to decimal. Zero or less stops the click here.
                if (viewer.Value.ToDecimal() <= 0)
                {
                    SydaDor.Plugin.App.WarningTip("重量为0不允许出门!");
                    return;
                }


                // The confirm click reuses the reading on screen, so a zero or negative weight is
                // rejected before any record, snapshot or port work happens.
                lastWeight = viewer.Value.ToDecimal();

                // Rebuilds the record at the moment of confirming, so weights, fees and timestamps
                // match the confirm click rather than the time the form opened.
                LoadData();

                // The lane key joins a fixed prefix to the configured lane number. For example,
                // lane 2 gives "LaneNum2".
                string laneNum = $"LaneNum{opt.LaneNum}";
                // The capture comes after LoadData, so the snapshot is keyed by the serial number
                // the record now holds.
                CameraHelper.GetInstance().Capture(ClientData.WeightInfo.serial_number, laneNum);
                //获取可用的端口集合
                var netPortList = NetPortBLL.Instance.Select.Where(p => p.PortName != string.Empty).ToList();
                // Port checks run in the background so a slow port does not hold up the kiosk. The
                // loop stops at the first port where monitoring is enabled, and the save below
                // does not wait for it.
                System.Threading.Thread thread = new System.Threading.Thread(() =>
                {
                    foreach (var x in netPortList)
                    {
                        // Each port check is wrapped in TimeOutOption. isdone is written from this
                        // background thread on the same shared record the UI thread goes on to
                        // save.
                        2.TimeOutOption(() =>
                        {
                            if (CommonHelper.EnableMonitorNetwork(x)) ClientData.WeightInfo.isdone = "true";
                        });
                        // If isdone already holds "true" from an earlier click or load, the loop
                        // breaks after the first port.
                        if (ClientData.WeightInfo.isdone == "true") break;
                        else continue;
                    }
                }) { IsBackground = true };
                // Start returns at once. Exceptions inside the lambda run on that thread and do
                // not reach the catch below.
                thread.Start();

                //是否缴费
                bool isPayment = CommonHelper.IsEnablePayment();

                // An empty id means the record has never been saved, so it is inserted. Once the
                // id is set here, later LoadData calls no longer reset the serial number or
                // station fields.
                if (string.IsNullOrWhiteSpace(ClientData.WeightInfo.id))
                {
                    // Setting the id here is what turns a later confirm of the same record into an
                    // update instead of an insert.
                    ClientData.WeightInfo.id = Guid.NewGuid().ToString();
                    ClientData.WeightInfo.data_status = DataStatusEnum.等待打印.ToString();
                    // Without payment, a record with a typed pre-tare waits for approval and one
                    // without is approved at once. On-scale weighing below always overrides this
                    // to 待审批.
                    if (!isPayment) //默认数据待审批
                    {
                        if (ClientData.WeightInfo.InputWeight.ToDecimal() > 0)
                        {
                            ClientData.WeightInfo.data_status = DataStatusEnum.待审批.ToString();
                        }
                        else
                        {
                            ClientData.WeightInfo.data_status = DataStatusEnum.审批完毕.ToString();
                        }
                    }
                    // Cab weighing clears charges on both the insert and the update path, so that
                    // mode never saves a fee.
                    if (ClientData.WeighingMode == WeighingModeEnum.驾驶室称重)
                    {
                        ClientData.WeightInfo.weighing_charges = 0;
                    }
                    else if (ClientData.WeighingMode == WeighingModeEnum.磅上称重)
                    {
                        ClientData.WeightInfo.data_status = DataStatusEnum.待审批.ToString();
                    }

                    // The insert writes the whole shared record as it stands, including isdone if
                    // the background thread has already set it.
                    Bus_WeightBLL.Instance.Insert(ClientData.WeightInfo);
                }
                else
                {
                    if (ClientData.WeighingMode == WeighingModeEnum.驾驶室称重)
                    {
                        ClientData.WeightInfo.weighing_charges = 0;
                    }
                    // The update matches on id and writes every field of the record through
                    // SetDto.
                    Bus_WeightBLL.Instance.Update.SetDto(ClientData.WeightInfo).Where(p => p.id == ClientData.WeightInfo.id).ExecuteAffrows();
                }

                // The logged JSON is the state just after saving, before any routing below changes
                // flags such as IsShow.
                LogHelper.Debug("站级称重信息,临时保存的数据:{0}", ClientData.WeightInfo.ToJson());



                // Cab weighing skips every payment check and goes straight to the finish screen.
                if (ClientData.WeighingMode == WeighingModeEnum.驾驶室称重)
                {
                    CopyData();
                    SydaDor.Plugin.App.OpenForm(this, new First_Step5(), true);
                    return;
                }

                // The order of these checks sets the route. Cab weighing always finishes without
                // payment, and the net-weight and print options only skip payment when no pre-tare
                // was typed.
                if (opt.PayNetWeight && ClientData.WeighingMode == WeighingModeEnum.StandardMode && ClientData.WeightInfo.InputWeight.ToDecimal() == 0)
                {
                    CopyData();
                    SydaDor.Plugin.App.OpenForm(this, new First_Step5(), true);
                    return;
                }

                // With a typed pre-tare this block falls through to the payment check below.
                if (opt.SecondPayPrint || opt.FirstWeightNotPrint)
                {
                    if (ClientData.WeightInfo.InputWeight.ToDecimal() == 0)
                    {
                        CopyData();
                        SydaDor.Plugin.App.OpenForm(this, new First_Step6(), true);
                        return;
                    }
                }

                //缴费处理
                //是否缴费
                if (ClientData.WeighingMode == WeighingModeEnum.磅上称重)
                {
                    // In on-scale mode, payment depends only on whether the plate belongs to a
                    // member, replacing the setting read above.
                    isPayment = CommonHelper.IsVipCarnumber(ClientData.WeightInfo.car_serial);
                }
                // Both the payment flag and the global payment option must be on. Otherwise the
                // flow copies the record and finishes.
                if (isPayment && opt.PaymentEnabled)
                {
                    // The payment screen comes next, so the copy is not made on this path.
                    SydaDor.Plugin.App.OpenForm(this, new First_Step4(), true);
                    return;
                }
                else
                {
                    CopyData();
                    // IsShow is set only on this fall-through route to the finish screen. The
                    // other Step5 routes leave it as it was.
                    ClientData.IsShow = true;
                    SydaDor.Plugin.App.OpenForm(this, new First_Step5(), true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("数据保存出错:{0}", ex);
                // The message box is modal, so the kiosk stays on this form until it is dismissed.
                MessageBox.Show("数据保存出错!");
            }
        }

        /// <summary>
        /// Stops the shared camera player so the next form can use it.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            CameraHelper.GetInstance().Close();
        }

        private System.ComponentModel.IContainer components;
        private SydaDor.Controls.HeaderControl header;
        private Weighing.UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        /// <summary>
        /// Its Value is the text the confirm click checks against zero before saving.
        /// </summary>
        private WeightViewer viewer;
        private System.Windows.Forms.Label lblTitle;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.PictureBox picConfirm;
        private Weighing.UserControls.PrintControl print;
        /// <summary>
        /// Hidden and small. It serves only as the video source the camera helper captures from.
        /// </summary>
        private AForge.Controls.VideoSourcePlayer videoPlayer;

        /// <summary>
        /// Disposes the designer container and then the base form. The camera is closed separately
        /// when the form closes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器生成的方法 - 不要使用代码编辑器修改
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(First_Step3));
            this.lblTitle = new System.Windows.Forms.Label();
            this.viewer = new WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.picConfirm = new System.Windows.Forms.PictureBox();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.print = new Weighing.UserControls.PrintControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.videoPlayer = new AForge.Controls.VideoSourcePlayer();
            ((System.ComponentModel.ISupportInitialize)(this.picConfirm)).BeginInit();
            this.panelPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(493, 317);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(511, 37);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "请在磅上重新称量车辆重量";
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(260, 120);
            this.viewer.Name = "CameraPhoto";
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
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
            // 
            // picConfirm
            // 
            this.picConfirm.Image = ((System.Drawing.Image)(resources.GetObject("picConfirm.Image")));
            this.picConfirm.Location = new System.Drawing.Point(1060, 925);
            this.picConfirm.Name = "picConfirm";
            this.picConfirm.Size = new System.Drawing.Size(200, 60);
            this.picConfirm.TabIndex = 0;
            this.picConfirm.TabStop = false;
            this.picConfirm.Click += new System.EventHandler(this.picConfirm_Click);
            // 
            // panelPrint
            // 
            this.panelPrint.Controls.Add(this.print);
            this.panelPrint.Location = new System.Drawing.Point(260, 360);
            this.panelPrint.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(1010, 543);
            this.panelPrint.TabIndex = 7;
            // 
            // print
            // 
            this.print.BackgroundImage = global::Weighing.Properties.Resources.背景3;
            this.print.Location = new System.Drawing.Point(0, 0);
            this.print.Margin = new System.Windows.Forms.Padding(0);
            this.print.Name = "printControl1";
            this.print.Size = new System.Drawing.Size(1000, 533);
            this.print.TabIndex = 0;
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
            // videoPlayer
            // 
            this.videoPlayer.Location = new System.Drawing.Point(947, 920);
            this.videoPlayer.Name = "videoSourcePlayerCapture1";
            this.videoPlayer.Size = new System.Drawing.Size(91, 65);
            this.videoPlayer.TabIndex = 8;
            this.videoPlayer.VideoSource = null;
            this.videoPlayer.Visible = false;
            // 
            // First_Step3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.videoPlayer);
            this.Controls.Add(this.picConfirm);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "First_Step3";
            this.Text = "磅秤称重软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.picConfirm)).EndInit();
            this.panelPrint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 窗体设计器生成的代码
    }
}
