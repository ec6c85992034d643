using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FreeSql;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using Weighing.UserControls;
using GlobalSettings;

namespace Weighing
{
    public class Second_Step4 : BaseForm
    {
        //是否继续支付
        bool needPay = false;
        decimal currentWeight = 0M;

        private System.ComponentModel.IContainer components = null;
        private SydaDor.Controls.HeaderControl header;
        private Weighing.UserControls.StepControl step;
        private SydaDor.Controls.FooterControl footer;
        private WeightViewer viewer;
        private System.Windows.Forms.Label lblTitle;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.PictureBox picConfirm;
        private System.Windows.Forms.Panel panelPrint;
        private Weighing.UserControls.PrintControl print;
        private AForge.Controls.VideoSourcePlayer videoPlayer;

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public Second_Step4()
        {
            InitializeComponent();
            CameraHelper.GetInstance().InitVideoPlayer(videoPlayer);
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// 初始化数据
        /// </summary>
        protected override void InitForm()
        {
            base.InitForm();

            step.SetStepImage = Images.step4_2;
            viewer.ShowMessage(ClientData.WeightMessage);

            //返回首页
            prevHome.HomeClick += PrevHome_HomeClick;
            //返回上一步
            prevHome.PrevClick += PrevHome_PrevClick;

            print.PicClick += Print_PicClick;
            print.DisplayWeight = false;
            print.InitData();
        }
        #endregion


        /// <summary>
        /// 设置称重数据
        /// </summary>
        private void SetWeightData()
        {
            needPay = true;
            LogHelper.Debug("称重的数据为{0}", currentWeight);
            // 有称重订单时
            if (currentWeight > 0)
            {
                Bus_Weight weight = Bus_WeightBLL.Instance.Select.Where(i => i.serial_number == ClientData.WeightInfo.serial_number).ToOne();
                if (weight != null)
                {
                    ClientData.WeightInfo.gross_weight = weight.first_weight_value;
                    ClientData.WeightInfo.tare_weight = weight.second_weight_value;

                    weight.second_weight_value = currentWeight; //用于查询比对
                    if (ClientData.WeightInfo.gross_weight != null)
                    {
                        ClientData.WeightInfo.second_weighing_time = DateTime.Now.ToString(Constants.UploadTimeFormat);
                        ClientData.WeightInfo.weighing_time = DateTime.Now.ToString(Constants.UploadTimeFormat);
                        // 总重小时，空车再次质量为皮重
                        if (weight.first_weight_value >= weight.second_weight_value)
                        {
                            ClientData.WeightInfo.tare_weight = Convert.ToDecimal(ScaleHelper.GetInstance().GetWeightValue());
                            ClientData.WeightInfo.tare_weight_time = DateTime.Now.ToString(Constants.UploadTimeFormat);
                            needPay = false;
                        }
                        else
                        {
                            ClientData.WeightInfo.tare_weight = weight.first_weight_value;
                            ClientData.WeightInfo.gross_weight = weight.second_weight_value;
                            ClientData.WeightInfo.tare_weight_time = ClientData.WeightInfo.gross_weight_time;
                            ClientData.WeightInfo.gross_weight_time = DateTime.Now.ToString(Constants.UploadTimeFormat);
                            needPay = true;
                        }
                        ClientData.WeightInfo.memo9 = Constants.WeighingType.WeigingType_Out;
                        ClientData.WeightInfo.net_weight = ClientData.WeightInfo.gross_weight - ClientData.WeightInfo.tare_weight;


                        var charge = CommonHelper.WeightToMoney(ClientData.WeightInfo.gross_weight.ToDecimal());
                        if (opt.PayNetWeight && ClientData.WeighingMode == WeighingModeEnum.StandardMode)
                        {
                            decimal netWeight = 0M;
                            needPay = true;
                            if (weight.first_weight_value > weight.second_weight_value)
                            {
                                netWeight = weight.first_weight_value.ToDecimal() - weight.second_weight_value.ToDecimal();
                            }
                            else
                            {
                                netWeight = weight.second_weight_value.ToDecimal() - weight.first_weight_value.ToDecimal();
                            }
                            charge = CommonHelper.WeightToMoney(netWeight);
                            ClientData.WeightInfo.weighing_charges = charge;
                            ClientData.WeightInfo.money = 0M;
                            
                            LogHelper.Info("称重单{0}的金额为{1}", ClientData.WeightInfo.serial_number, charge);
                            ClientData.WeightInfo.memo21 = charge.ToString();
                        }
                        else if(ClientData.WeighingMode == WeighingModeEnum.Manual)//手工保存时,金额为0
                        {
                            if (!CommonHelper.IsSpecialCar(ClientData.WeightInfo.car_serial))
                            {
                                LogHelper.Info("称重单{0}的手工保存,不启用特殊车辆,金额为0", ClientData.WeightInfo.serial_number);
                                ClientData.WeightInfo.money = 0M;
                                ClientData.WeightInfo.weighing_charges=0M;
                            }
                            else
                            {
                                LogHelper.Info("称重单{0}的手工保存,启用特殊车辆,金额为0", ClientData.WeightInfo.serial_number);
                            }
                        }
                        else if (opt.SecondPayPrint)
                        {
                            //第二次称出就收费
                            needPay = true;
                            ClientData.WeightInfo.weighing_charges = charge;
                            ClientData.WeightInfo.money = 0M;
                            LogHelper.Info("称重单{0}的金额为{1}", ClientData.WeightInfo.serial_number, charge);
                            ClientData.WeightInfo.memo21 = charge.ToString();
                        }
                        else
                        {
                            decimal charge_da = charge;
                            if (charge_da >= ClientData.WeightInfo.money.Value)
                            {

                                needPay = true;
                            }
                            else
                            {
                                //提前预约不需要支付
                                needPay = false;
                            }



                            // 启用补充记录的
                            if (opt.EnableReplenishment && weight.replenishment_number == 0 && weight.data_status == "收车")
                            {
                                DateTime secondDT = Utils.StrToDateTime(weight.second_weighing_time);
                                if (secondDT.AddHours(opt.ReplenishmentTime) > DateTime.Now)
                                {
                                    // 在补充时间之内的不执行收费
                                    needPay = false;
                                }
                            }
                            
                            if(needPay)
                            {
                                decimal needPayMoney = charge_da - ClientData.WeightInfo.money.Value;
                                decimal addedMoney = Utils.StrToDecimal(ClientData.WeightInfo.memo15, 100) * 0.01M;

                                needPayMoney *= addedMoney;
                                if(needPayMoney == 0)
                                {
                                    needPay = false;
                                }

                                ClientData.WeightInfo.weighing_charges = weight.first_fee + needPayMoney;
                                ClientData.WeightInfo.second_fee = needPayMoney;
                                LogHelper.Info("称重单{0}的金额为{1}", ClientData.WeightInfo.serial_number, needPayMoney);
                                ClientData.WeightInfo.memo21 = needPayMoney.ToString();
                            }
                        }


                    }
                }
                ClientData.WeightInfo.uploadKdState = 0;
                print.InitData();
            }
            else
            {
                LogHelper.Debug("没有称重订单");
            }
        }

        /// <summary>
        /// 点击的业务事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Print_PicClick(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.CreatForm(pb.Name));
        }

        /// <summary>
        /// 返回首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }

        /// <summary>
        /// 上一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            if (ClientData.WeighingMode == WeighingModeEnum.Manual)
                SydaDor.Plugin.App.OpenForm(this, new Comm_Scanner(), true);
            else
                SydaDor.Plugin.App.OpenForm(this, new Second_Step2(), true);
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                //连接验证
                if (!ScaleHelper.GetInstance().IsConnected())
                {
                    SydaDor.Plugin.App.WarningTip($"连接超时，请稍后再试");
                    return;
                }


                LogHelper.Debug(string.Format("称重的数据为{0}，窗口值为{1}", currentWeight, viewer.Value));
                if (viewer.Value.ToInt() <= 0)
                {
                    SydaDor.Plugin.App.WarningTip("请将车开上地磅再试");
                    return;
                }

                currentWeight = viewer.Value.ToDecimal();
                ClientData.WeightInfo.second_weight_value = currentWeight;
                SetWeightData();

                if (ClientData.WeightInfo.first_weight_value == currentWeight)
                {
                    SydaDor.Plugin.App.WarningTip("称重没有变化。车已称过两次");
                    return;
                }

                var port = $"{Constants.SerialType}{opt.LaneNum}";
                CameraHelper.GetInstance().Capture(ClientData.WeightInfo.serial_number, port);

                var cards = NetPortBLL.Instance.Select.Where(x => x.PortName != string.Empty).ToList();
                Thread th = new Thread(() =>
                {
                    if (cards.Count > 0)
                    {
                        cards.ForEach(card =>
                        {
                            var data =$"{BitConverter.ToString(ClientCommand.OpenScreenCommand.Bytes)}";
                            data = data.Replace("-", " ");
                            var cardLength = card.CardLength * 2;
                            card.SendData(string.Empty, string.Empty, data.Replace("4F 4F", $"{string.Format("{0:X" + cardLength + "}", Convert.ToInt32(ClientData.WeightInfo.first_weight_value))}"));
                        });
                    }
                });
                th.IsBackground = true;
                th.Start();

                //预约二次出场时,修改状态
                if (opt.EnableReplenishment && ClientData.WeightInfo.replenishment_number == 0 && ClientData.WeightInfo.data_status == "收车")
                {
                    ClientData.WeightInfo.replenishment_number = 1; //设置为1,认为已经是补充订单
                }



                Bus_WeightBLL.Instance.Update.SetDto(ClientData.WeightInfo).Where(i => i.id == ClientData.WeightInfo.id).ExecuteAffrows();
                LogHelper.Debug("称重原始数据====={0}", Json.ToJson(ClientData.WeightInfo));

                if (ClientData.WeighingMode == WeighingModeEnum.Scanner)
                {
                    ClientData.WeightInfo.weighing_charges = 0;
                    ClientData.WeightInfo.money = 0;
                    needPay = false;
                }

                //加入判断车辆类型,特殊车辆才收费
                if (ClientData.WeighingMode == WeighingModeEnum.Manual)
                {
                    needPay = CommonHelper.IsSpecialCar(ClientData.WeightInfo.car_serial);
                    if (needPay)
                    {
                        var charge = CommonHelper.WeightToMoney(ClientData.WeightInfo.second_weight_value.ToDecimal());
                        ClientData.WeightInfo.weighing_charges = charge;
                        ClientData.WeightInfo.money = 0M;
                        LogHelper.Info("称重单{0}的金额为{1}", ClientData.WeightInfo.serial_number, charge);
                        ClientData.WeightInfo.memo21 = charge.ToString();
                    }
                }

                if (needPay && opt.PaymentEnabled)
                {
                    SydaDor.Plugin.App.OpenForm(this, new Second_Step5(), true);
                }
                else
                {
                    ClientData.IsShow = true;
                    ClientData.WeightInfo.data_status = DataStatusEnum.completed.ToString();
                    Bus_WeightBLL.Instance.Update.SetDto(ClientData.WeightInfo).Where(i => i.id == ClientData.WeightInfo.id).ExecuteAffrows();
                    int addRecord = weight_informationBLL.Instance.CopyTable(ClientData.WeightInfo.serial_number);
                    if (addRecord > 0)
                    {
                        LogHelper.Debug("----称重单{0}转入称重记录表成功-----", ClientData.WeightInfo.serial_number);
                    }
                    else
                    {
                        LogHelper.Debug("----称重单{0}转入称重记录表失败，【请检查是否存在称重记录表中】-----", ClientData.WeightInfo.serial_number);
                    }

                    Thread.Sleep(1000);
                    SydaDor.Plugin.App.OpenForm(this, new Second_Step6(), true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("称重数据保存发生错误", ex);
                MessageBox.Show("称重数据保存发生错误");
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // 关闭本地摄像头
            CameraHelper.GetInstance().Close();

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Second_Step4));
            this.lblTitle = new System.Windows.Forms.Label();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.viewer = new WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.step = new Weighing.UserControls.StepControl();
            this.picConfirm = new System.Windows.Forms.PictureBox();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.print = new Weighing.UserControls.PrintControl();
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
            this.lblTitle.Location = new System.Drawing.Point(512, 319);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(511, 37);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "称重确认";
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.prevHome.Location = new System.Drawing.Point(20, 920);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 6;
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
            // picConfirm
            // 
            this.picConfirm.Image = ((System.Drawing.Image)(resources.GetObject("picConfirm.Image")));
            this.picConfirm.Location = new System.Drawing.Point(1060, 925);
            this.picConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.picConfirm.Name = "picConfirm";
            this.picConfirm.Size = new System.Drawing.Size(200, 60);
            this.picConfirm.TabIndex = 9;
            this.picConfirm.TabStop = false;
            this.picConfirm.Click += new System.EventHandler(this.picConfirm_Click);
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
            // panelPrint
            // 
            this.panelPrint.Controls.Add(this.print);
            this.panelPrint.Location = new System.Drawing.Point(260, 364);
            this.panelPrint.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(1010, 543);
            this.panelPrint.TabIndex = 10;
            // 
            // print
            // 
            this.print.BackgroundImage = Images.print_bg;
            this.print.Location = new System.Drawing.Point(5, 5);
            this.print.Margin = new System.Windows.Forms.Padding(0);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(1000, 533);
            this.print.TabIndex = 0;
            // 
            // videoPlayer
            // 
            this.videoPlayer.Location = new System.Drawing.Point(952, 920);
            this.videoPlayer.Name = "videoPlayer";
            this.videoPlayer.Size = new System.Drawing.Size(91, 65);
            this.videoPlayer.TabIndex = 11;
            this.videoPlayer.VideoSource = null;
            this.videoPlayer.Visible = false;
            // 
            // Second_Step4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.videoPlayer);
            this.Controls.Add(this.picConfirm);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.step);
            this.Controls.Add(this.header);
            this.Controls.Add(this.panelPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Second_Step4";
            this.Text = "Second_Step4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.picConfirm)).EndInit();
            this.panelPrint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
