/*
 * Edits three integer options on the shared HkWeighing instance and gives access to related tools.
 * On Load the current values are copied into text boxes. On save they are parsed back with
 * ToInt32, written to the shared instance, and stored through SaveDBOptions, where a positive
 * return counts as success. The other buttons test the video inspection service, run InitUI again,
 * and open the payment test window.
 */
using System;
using System.Windows.Forms;

using Weighing;

namespace Customize.ZalmeVik
{
    public class FormSetting : Form
    {
        #region 公共方法

        /// <summary>
        /// 创建窗口实例
        /// </summary>
        public FormSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 选项实例
        /// </summary>
        private readonly HkWeighing _options = HkWeighing.Instance;

        #region  事件处理
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            // The text boxes are filled from the shared options each time the form loads.
            LoadProperty();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
 
        /// <summary>
        /// 检测视频巡检服务器
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void TestVicButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The bool from Detect picks the message, and any exception from the call is shown
                // as its own message.
                if (_options.VicService.Detect())
                    MessageBox.Show("视频巡检接口通讯正常");
                else
                    MessageBox.Show("视频巡检接口通讯失败");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

         
 

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Parse or database errors from saving appear in a message box and the form stays
                // open.
                SaveOptions();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 初始化摄像机
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件数据</param>
        private void btnReInit_Click(object sender, EventArgs e)
        {
            // A true result from InitUI shows the success message and returns early; false shows
            // the other message.
            if (_options.InitUI())
            {
                MessageBox.Show("初始化摄像机成功");
                return;
            }
            MessageBox.Show("重启参数修改成功");

        }


        #endregion

        private void btnPayment_Click(object sender, EventArgs e)
        {
            // Opens FormPayTest through FormHelper rather than constructing it here.
            FormHelper.ActivateOrCreateForm<FormPayTest>(false);
        }

        /// <summary>
        /// 加载属性值
        /// </summary>
        private void LoadProperty()
        {
            // Values are shown as stored, using the integer ToString of the current culture.
            txtRedetectWeight.Text =_options.RedetectWeight.ToString();
            txtDetectionDuration.Text= _options.DetectionDuration.ToString();
            txtAutoSetCarLengthSeconds.Text=_options.AutoSetCarLengthSeconds.ToString();
        }

        /// <summary>
        /// 保存选项至配置表
        /// </summary>
        private void SaveOptions()
        {
            // The shared instance is changed before the save, so if SaveDBOptions returns 0 the
            // new values still remain in memory.
            _options.RedetectWeight=txtRedetectWeight.Text.ToInt32();
            _options.DetectionDuration= txtDetectionDuration.Text.ToInt32();
            _options.AutoSetCarLengthSeconds= txtAutoSetCarLengthSeconds.Text.ToInt32();

            // Setting DialogResult to OK tells the opener that the save succeeded and, for a form
            // opened with ShowDialog, also closes it.
            if (_options.SaveDBOptions() > 0)
            {
                MessageBox.Show("修改过磅成功，返回后生效");
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("修改失败,请查看日志分析原因");
            }
        }

        #endregion

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnSaveClose;
        private Button btnClose;
        private Button btnReInit;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblRedetectWeight;
        private TextBox txtRedetectWeight;
        private Button TestVicButton;
        private Label lblDetectionDuration;
        private TextBox txtDetectionDuration;
        private Button btnPayment;
        private Label lblAutoSetCarLengthSeconds;
        private TextBox txtAutoSetCarLengthSeconds;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom bar splits five buttons into equal 20% columns, and the tab page holds seven
        /// 40-pixel rows, of which the first three carry a label and text box each.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnClose = new Button();
            this.btnSaveClose = new Button();
            this.btnReInit = new Button();
            this.TestVicButton = new Button();
            this.btnPayment = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lblRedetectWeight = new Label();
            this.txtRedetectWeight = new TextBox();
            this.lblDetectionDuration = new Label();
            this.txtDetectionDuration = new TextBox();
            this.lblAutoSetCarLengthSeconds = new Label();
            this.txtAutoSetCarLengthSeconds = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSaveClose, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnReInit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.TestVicButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPayment, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 368);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(557, 67);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.None;
            this.btnClose.Location = new System.Drawing.Point(450, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 40);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Anchor = AnchorStyles.None;
            this.btnSaveClose.Location = new System.Drawing.Point(338, 13);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(100, 40);
            this.btnSaveClose.TabIndex = 0;
            this.btnSaveClose.Text = "保存";
            this.btnSaveClose.UseVisualStyleBackColor = true;
            this.btnSaveClose.Click += new EventHandler(this.btnSaveClose_Click);
            // 
            // btnReInit
            // 
            this.btnReInit.Anchor = AnchorStyles.None;
            this.btnReInit.Location = new System.Drawing.Point(227, 13);
            this.btnReInit.Name = "btnReInit";
            this.btnReInit.Size = new System.Drawing.Size(100, 40);
            this.btnReInit.TabIndex = 2;
            this.btnReInit.Text = "初始化";
            this.btnReInit.UseVisualStyleBackColor = true;
            this.btnReInit.Click += new EventHandler(this.btnReInit_Click);
            // 
            // TestVicButton
            // 
            this.TestVicButton.Anchor = AnchorStyles.None;
            this.TestVicButton.Location = new System.Drawing.Point(5, 13);
            this.TestVicButton.Name = "TestVicButton";
            this.TestVicButton.Size = new System.Drawing.Size(100, 40);
            this.TestVicButton.TabIndex = 3;
            this.TestVicButton.Text = "视频巡检";
            this.TestVicButton.UseVisualStyleBackColor = true;
            this.TestVicButton.Click += new EventHandler(this.TestVicButton_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.Anchor = AnchorStyles.None;
            this.btnPayment.Location = new System.Drawing.Point(116, 13);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(100, 40);
            this.btnPayment.TabIndex = 4;
            this.btnPayment.Text = "收款测试";
            this.btnPayment.UseVisualStyleBackColor = true;
            this.btnPayment.Click += new EventHandler(this.btnPayment_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(557, 368);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(549, 336);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblRedetectWeight, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtRedetectWeight, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblDetectionDuration, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtDetectionDuration, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAutoSetCarLengthSeconds, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtAutoSetCarLengthSeconds, 1, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(543, 330);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblRedetectWeight
            // 
            this.lblRedetectWeight.Anchor = AnchorStyles.Right;
            this.lblRedetectWeight.AutoSize = true;
            this.lblRedetectWeight.Location = new System.Drawing.Point(77, 10);
            this.lblRedetectWeight.Name = "lblRedetectWeight";
            this.lblRedetectWeight.Size = new System.Drawing.Size(191, 20);
            this.lblRedetectWeight.TabIndex = 0;
            this.lblRedetectWeight.Text = "重新检测重量";
            // 
            // txtRedetectWeight
            // 
            this.txtRedetectWeight.Anchor = AnchorStyles.Left;
            this.txtRedetectWeight.Location = new System.Drawing.Point(274, 7);
            this.txtRedetectWeight.Name = "txtRedetectWeight";
            this.txtRedetectWeight.Size = new System.Drawing.Size(157, 25);
            this.txtRedetectWeight.TabIndex = 1;
            this.txtRedetectWeight.TextAlign = HorizontalAlignment.Center;
            // 
            // lblDetectionDuration
            // 
            this.lblDetectionDuration.Anchor = AnchorStyles.Right;
            this.lblDetectionDuration.AutoSize = true;
            this.lblDetectionDuration.Location = new System.Drawing.Point(155, 50);
            this.lblDetectionDuration.Name = "lblDetectionDuration";
            this.lblDetectionDuration.Size = new System.Drawing.Size(113, 20);
            this.lblDetectionDuration.TabIndex = 4;
            this.lblDetectionDuration.Text = "检测时长(秒)";
            // 
            // txtDetectionDuration
            // 
            this.txtDetectionDuration.Anchor = AnchorStyles.Left;
            this.txtDetectionDuration.Location = new System.Drawing.Point(274, 47);
            this.txtDetectionDuration.Name = "txtDetectionDuration";
            this.txtDetectionDuration.Size = new System.Drawing.Size(157, 25);
            this.txtDetectionDuration.TabIndex = 5;
            this.txtDetectionDuration.TextAlign = HorizontalAlignment.Center;
            // 
            // lblAutoSetCarLengthSeconds
            // 
            this.lblAutoSetCarLengthSeconds.Anchor = AnchorStyles.Right;
            this.lblAutoSetCarLengthSeconds.AutoSize = true;
            this.lblAutoSetCarLengthSeconds.Location = new System.Drawing.Point(43, 90);
            this.lblAutoSetCarLengthSeconds.Name = "lblAutoSetCarLengthSeconds";
            this.lblAutoSetCarLengthSeconds.Size = new System.Drawing.Size(225, 20);
            this.lblAutoSetCarLengthSeconds.TabIndex = 6;
            this.lblAutoSetCarLengthSeconds.Text = "自动设置车长时间(秒)";
            // 
            // txtAutoSetCarLengthSeconds
            // 
            this.txtAutoSetCarLengthSeconds.Anchor = AnchorStyles.Left;
            this.txtAutoSetCarLengthSeconds.Location = new System.Drawing.Point(274, 87);
            this.txtAutoSetCarLengthSeconds.Name = "txtAutoSetCarLengthSeconds";
            this.txtAutoSetCarLengthSeconds.Size = new System.Drawing.Size(157, 25);
            this.txtAutoSetCarLengthSeconds.TabIndex = 7;
            this.txtAutoSetCarLengthSeconds.TextAlign = HorizontalAlignment.Center;
            // 
            // FormSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(557, 435);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormSetting";
            this.Text = "设置";
            this.Load += new EventHandler(this.FormSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
