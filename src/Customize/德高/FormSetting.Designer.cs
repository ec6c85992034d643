namespace Customize.德高
{
    partial class FormSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
            
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPassward = new System.Windows.Forms.Label();
            this.tbxAppSecret = new System.Windows.Forms.TextBox();
            this.tbxDeviceNum = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.tbxAppId = new System.Windows.Forms.TextBox();
            this.lblAppId = new System.Windows.Forms.Label();
            this.tbxTimerInterval = new System.Windows.Forms.TextBox();
            this.lblTimerInterval = new System.Windows.Forms.Label();
            this.tbxApiDomain = new System.Windows.Forms.TextBox();
            this.tbxApiConfrimOrder = new System.Windows.Forms.TextBox();
            this.lblApiSaveData = new System.Windows.Forms.Label();
            this.lblApiConfrimOrder = new System.Windows.Forms.Label();
            this.lblApiDomain = new System.Windows.Forms.Label();
            this.lblApiGetOpenOrder = new System.Windows.Forms.Label();
            this.tbxApiGetOpenOrder = new System.Windows.Forms.TextBox();
            this.tbxApiSaveData = new System.Windows.Forms.TextBox();
            this.lblApiParams = new System.Windows.Forms.Label();
            this.tbxWarehouseCode = new System.Windows.Forms.TextBox();
            this.tlsSetting = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFacilityId = new System.Windows.Forms.TextBox();
            this.cbxOrderRequiredInAutoWeigh = new System.Windows.Forms.CheckBox();
            this.lblOrderExpires = new System.Windows.Forms.Label();
            this.tbxOrderExpires = new System.Windows.Forms.TextBox();
            this.tlpBtns = new System.Windows.Forms.TableLayoutPanel();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnOptionSave = new System.Windows.Forms.Button();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.tlsSetting.SuspendLayout();
            this.tlpBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPassward
            // 
            this.lblPassward.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassward.AutoSize = true;
            this.lblPassward.Location = new System.Drawing.Point(58, 265);
            this.lblPassward.Name = "lblPassward";
            this.lblPassward.Size = new System.Drawing.Size(71, 19);
            this.lblPassward.TabIndex = 29;
            this.lblPassward.Text = "应用密钥:";
            // 
            // tbxAppSecret
            // 
            this.tbxAppSecret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxAppSecret.Location = new System.Drawing.Point(135, 263);
            this.tbxAppSecret.Name = "tbxAppSecret";
            this.tbxAppSecret.Size = new System.Drawing.Size(430, 25);
            this.tbxAppSecret.TabIndex = 28;
            // 
            // tbxDeviceNum
            // 
            this.tbxDeviceNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxDeviceNum.Location = new System.Drawing.Point(135, 233);
            this.tbxDeviceNum.Name = "tbxDeviceNum";
            this.tbxDeviceNum.Size = new System.Drawing.Size(430, 25);
            this.tbxDeviceNum.TabIndex = 27;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(68, 235);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(61, 19);
            this.lblUser.TabIndex = 26;
            this.lblUser.Text = "设备编码:";
            // 
            // tbxAppId
            // 
            this.tbxAppId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxAppId.Location = new System.Drawing.Point(135, 203);
            this.tbxAppId.Name = "tbxAppId";
            this.tbxAppId.Size = new System.Drawing.Size(430, 25);
            this.tbxAppId.TabIndex = 25;
            // 
            // lblAppId
            // 
            this.lblAppId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAppId.AutoSize = true;
            this.lblAppId.Location = new System.Drawing.Point(85, 205);
            this.lblAppId.Name = "lblAppId";
            this.lblAppId.Size = new System.Drawing.Size(44, 19);
            this.lblAppId.TabIndex = 24;
            this.lblAppId.Text = "应用Id:";
            // 
            // tbxTimerInterval
            // 
            this.tbxTimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbxTimerInterval.Location = new System.Drawing.Point(135, 3);
            this.tbxTimerInterval.Name = "tbxTimerInterval";
            this.tbxTimerInterval.Size = new System.Drawing.Size(95, 25);
            this.tbxTimerInterval.TabIndex = 14;
            this.tbxTimerInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTimerInterval
            // 
            this.lblTimerInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTimerInterval.AutoSize = true;
            this.lblTimerInterval.Location = new System.Drawing.Point(49, 5);
            this.lblTimerInterval.Name = "lblTimerInterval";
            this.lblTimerInterval.Size = new System.Drawing.Size(80, 19);
            this.lblTimerInterval.TabIndex = 13;
            this.lblTimerInterval.Text = "调度间隔(毫秒):";
            // 
            // tbxApiDomain
            // 
            this.tbxApiDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxApiDomain.Location = new System.Drawing.Point(135, 33);
            this.tbxApiDomain.Name = "tbxApiDomain";
            this.tbxApiDomain.Size = new System.Drawing.Size(430, 25);
            this.tbxApiDomain.TabIndex = 4;
            // 
            // tbxApiConfrimOrder
            // 
            this.tbxApiConfrimOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxApiConfrimOrder.Location = new System.Drawing.Point(135, 93);
            this.tbxApiConfrimOrder.Name = "tbxApiConfrimOrder";
            this.tbxApiConfrimOrder.Size = new System.Drawing.Size(430, 25);
            this.tbxApiConfrimOrder.TabIndex = 6;
            // 
            // lblApiSaveData
            // 
            this.lblApiSaveData.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiSaveData.AutoSize = true;
            this.lblApiSaveData.Location = new System.Drawing.Point(16, 125);
            this.lblApiSaveData.Name = "lblApiSaveData";
            this.lblApiSaveData.Size = new System.Drawing.Size(113, 19);
            this.lblApiSaveData.TabIndex = 3;
            this.lblApiSaveData.Text = "保存数据API:";
            // 
            // lblApiConfrimOrder
            // 
            this.lblApiConfrimOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiConfrimOrder.AutoSize = true;
            this.lblApiConfrimOrder.Location = new System.Drawing.Point(3, 95);
            this.lblApiConfrimOrder.Name = "lblApiConfrimOrder";
            this.lblApiConfrimOrder.Size = new System.Drawing.Size(126, 19);
            this.lblApiConfrimOrder.TabIndex = 1;
            this.lblApiConfrimOrder.Text = "确认订单API:";
            // 
            // lblApiDomain
            // 
            this.lblApiDomain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiDomain.AutoSize = true;
            this.lblApiDomain.Location = new System.Drawing.Point(55, 35);
            this.lblApiDomain.Name = "lblApiDomain";
            this.lblApiDomain.Size = new System.Drawing.Size(74, 19);
            this.lblApiDomain.TabIndex = 0;
            this.lblApiDomain.Text = "不通过API:";
            // 
            // lblApiGetOpenOrder
            // 
            this.lblApiGetOpenOrder.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiGetOpenOrder.AutoSize = true;
            this.lblApiGetOpenOrder.Location = new System.Drawing.Point(3, 65);
            this.lblApiGetOpenOrder.Name = "lblApiGetOpenOrder";
            this.lblApiGetOpenOrder.Size = new System.Drawing.Size(126, 19);
            this.lblApiGetOpenOrder.TabIndex = 2;
            this.lblApiGetOpenOrder.Text = "获取订单API:";
            // 
            // tbxApiGetOpenOrder
            // 
            this.tbxApiGetOpenOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxApiGetOpenOrder.Location = new System.Drawing.Point(135, 63);
            this.tbxApiGetOpenOrder.Name = "tbxApiGetOpenOrder";
            this.tbxApiGetOpenOrder.Size = new System.Drawing.Size(430, 25);
            this.tbxApiGetOpenOrder.TabIndex = 5;
            // 
            // tbxApiSaveData
            // 
            this.tbxApiSaveData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxApiSaveData.Location = new System.Drawing.Point(135, 123);
            this.tbxApiSaveData.Name = "tbxApiSaveData";
            this.tbxApiSaveData.Size = new System.Drawing.Size(430, 25);
            this.tbxApiSaveData.TabIndex = 7;
            // 
            // lblApiParams
            // 
            this.lblApiParams.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiParams.AutoSize = true;
            this.lblApiParams.Location = new System.Drawing.Point(3, 156);
            this.lblApiParams.Name = "lblApiParams";
            this.lblApiParams.Size = new System.Drawing.Size(126, 38);
            this.lblApiParams.TabIndex = 21;
            this.lblApiParams.Text = "称重仓库\r\n\r\n(逗号隔开):";
            // 
            // tbxWarehouseCode
            // 
            this.tbxWarehouseCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxWarehouseCode.Location = new System.Drawing.Point(135, 153);
            this.tbxWarehouseCode.Multiline = true;
            this.tbxWarehouseCode.Name = "tbxWarehouseCode";
            this.tbxWarehouseCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxWarehouseCode.Size = new System.Drawing.Size(430, 44);
            this.tbxWarehouseCode.TabIndex = 22;
            // 
            // tlsSetting
            // 
            this.tlsSetting.AllowDrop = true;
            this.tlsSetting.ColumnCount = 2;
            this.tlsSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlsSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlsSetting.Controls.Add(this.tbxWarehouseCode, 1, 5);
            this.tlsSetting.Controls.Add(this.lblApiParams, 0, 5);
            this.tlsSetting.Controls.Add(this.tbxApiSaveData, 1, 4);
            this.tlsSetting.Controls.Add(this.tbxApiConfrimOrder, 1, 3);
            this.tlsSetting.Controls.Add(this.tbxApiGetOpenOrder, 1, 2);
            this.tlsSetting.Controls.Add(this.lblApiGetOpenOrder, 0, 2);
            this.tlsSetting.Controls.Add(this.lblApiDomain, 0, 1);
            this.tlsSetting.Controls.Add(this.lblApiConfrimOrder, 0, 3);
            this.tlsSetting.Controls.Add(this.lblApiSaveData, 0, 4);
            this.tlsSetting.Controls.Add(this.tbxApiDomain, 1, 1);
            this.tlsSetting.Controls.Add(this.lblTimerInterval, 0, 0);
            this.tlsSetting.Controls.Add(this.tbxTimerInterval, 1, 0);
            this.tlsSetting.Controls.Add(this.lblAppId, 0, 6);
            this.tlsSetting.Controls.Add(this.tbxAppId, 1, 6);
            this.tlsSetting.Controls.Add(this.lblUser, 0, 7);
            this.tlsSetting.Controls.Add(this.tbxDeviceNum, 1, 7);
            this.tlsSetting.Controls.Add(this.tbxAppSecret, 1, 8);
            this.tlsSetting.Controls.Add(this.lblPassward, 0, 8);
            this.tlsSetting.Controls.Add(this.label1, 0, 9);
            this.tlsSetting.Controls.Add(this.tbxFacilityId, 1, 9);
            this.tlsSetting.Controls.Add(this.cbxOrderRequiredInAutoWeigh, 1, 10);
            this.tlsSetting.Controls.Add(this.lblOrderExpires, 0, 11);
            this.tlsSetting.Controls.Add(this.tbxOrderExpires, 1, 11);
            this.tlsSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsSetting.Location = new System.Drawing.Point(0, 10);
            this.tlsSetting.Name = "tlsSetting";
            this.tlsSetting.RowCount = 13;
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41f));
            this.tlsSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlsSetting.Size = new System.Drawing.Size(568, 447);
            this.tlsSetting.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(82, 295);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 19);
            this.label1.TabIndex = 30;
            this.label1.Text = "门店id:";
            // 
            // tbxFacilityId
            // 
            this.tbxFacilityId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxFacilityId.Location = new System.Drawing.Point(135, 293);
            this.tbxFacilityId.Name = "tbxFacilityId";
            this.tbxFacilityId.Size = new System.Drawing.Size(430, 25);
            this.tbxFacilityId.TabIndex = 29;
            // 
            // cbxOrderRequiredInAutoWeigh
            // 
            this.cbxOrderRequiredInAutoWeigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxOrderRequiredInAutoWeigh.AutoSize = true;
            this.cbxOrderRequiredInAutoWeigh.Location = new System.Drawing.Point(135, 323);
            this.cbxOrderRequiredInAutoWeigh.Name = "cbxOrderRequiredInAutoWeigh";
            this.cbxOrderRequiredInAutoWeigh.Size = new System.Drawing.Size(158, 23);
            this.cbxOrderRequiredInAutoWeigh.TabIndex = 31;
            this.cbxOrderRequiredInAutoWeigh.Text = "自动称重需车牌匹配";
            this.cbxOrderRequiredInAutoWeigh.UseVisualStyleBackColor = true;
            // 
            // lblOrderExpires
            // 
            this.lblOrderExpires.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderExpires.AutoSize = true;
            this.lblOrderExpires.Location = new System.Drawing.Point(10, 361);
            this.lblOrderExpires.Name = "lblOrderExpires";
            this.lblOrderExpires.Size = new System.Drawing.Size(119, 19);
            this.lblOrderExpires.TabIndex = 32;
            this.lblOrderExpires.Text = "过期时间(小时):";
            // 
            // tbxOrderExpires
            // 
            this.tbxOrderExpires.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbxOrderExpires.Location = new System.Drawing.Point(135, 358);
            this.tbxOrderExpires.Name = "tbxOrderExpires";
            this.tbxOrderExpires.Size = new System.Drawing.Size(95, 25);
            this.tbxOrderExpires.TabIndex = 33;
            this.tbxOrderExpires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tlpBtns
            // 
            this.tlpBtns.ColumnCount = 3;
            this.tlpBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpBtns.Controls.Add(this.btnTest, 0, 0);
            this.tlpBtns.Controls.Add(this.btnOptionSave, 1, 0);
            this.tlpBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpBtns.Location = new System.Drawing.Point(0, 457);
            this.tlpBtns.Name = "tlpBtns";
            this.tlpBtns.RowCount = 1;
            this.tlpBtns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBtns.Size = new System.Drawing.Size(568, 39);
            this.tlpBtns.TabIndex = 23;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTest.Location = new System.Drawing.Point(49, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 30);
            this.btnTest.TabIndex = 3;
            this.btnTest.Text = "测试调度API";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.OnTestButtonClick);
            // 
            // btnOptionSave
            // 
            this.btnOptionSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOptionSave.Location = new System.Drawing.Point(238, 4);
            this.btnOptionSave.Name = "btnOptionSave";
            this.btnOptionSave.Size = new System.Drawing.Size(90, 30);
            this.btnOptionSave.TabIndex = 1;
            this.btnOptionSave.Text = "保存";
            this.btnOptionSave.UseVisualStyleBackColor = true;
            this.btnOptionSave.Click += new System.EventHandler(this.OnSaveButtonClick);
            // 
            // FormSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(578, 506);
            this.Controls.Add(this.tlsSetting);
            this.Controls.Add(this.tlpBtns);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.Text = "保存设置";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.tlsSetting.ResumeLayout(false);
            this.tlsSetting.PerformLayout();
            this.tlpBtns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPassward;
        private System.Windows.Forms.TextBox tbxAppSecret;
        private System.Windows.Forms.TextBox tbxDeviceNum;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox tbxAppId;
        private System.Windows.Forms.Label lblAppId;
        private System.Windows.Forms.TextBox tbxTimerInterval;
        private System.Windows.Forms.Label lblTimerInterval;
        private System.Windows.Forms.TextBox tbxApiDomain;
        private System.Windows.Forms.TextBox tbxApiConfrimOrder;
        private System.Windows.Forms.Label lblApiGetOpenOrder;
        private System.Windows.Forms.Label lblApiConfrimOrder;
        private System.Windows.Forms.Label lblApiSaveData;
        private System.Windows.Forms.Label lblApiDomain;
        private System.Windows.Forms.TextBox tbxApiGetOpenOrder;
        private System.Windows.Forms.TextBox tbxApiSaveData;
        private System.Windows.Forms.Label lblApiParams;
        private System.Windows.Forms.TextBox tbxWarehouseCode;
        private System.Windows.Forms.TableLayoutPanel tlsSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxFacilityId;
        private System.Windows.Forms.TableLayoutPanel tlpBtns;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.CheckBox cbxOrderRequiredInAutoWeigh;
        private System.Windows.Forms.Button btnOptionSave;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.Label lblOrderExpires;
        private System.Windows.Forms.TextBox tbxOrderExpires;
    }
}
