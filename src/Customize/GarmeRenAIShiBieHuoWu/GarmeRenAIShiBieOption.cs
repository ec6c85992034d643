/*
 * Settings form for the AI cargo-recognition add-on. On Load it copies the shared add-on
 * instance's server address, two interface paths, lane number and enable flag into the controls,
 * and Save writes them back before calling SaveDBOptions. A second button opens the vehicle data
 * management form. A masked box deletes system-parameter presets when a matching entry is
 * confirmed. InitializeComponent builds the layout and wires the Click, TextChanged and Load
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;

namespace Customize.GarmeRenAIShiBieHuoWu
{
    public class GarmeRenAIShiBieOption : Form
    {
        /// <summary>
        /// Nothing in this class assigns components, so Dispose skips it and only the base disposal
        /// runs.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblServerAddress;
        private TextBox txtServerAddress;
        private Label lblImageAnalysisUrl;
        private TextBox txtImageAnalysisUrl;
        private Button btnSave;
        private Label lblHealthCheckUrl;
        private TextBox txtHealthCheckUrl;
        private Button btnVehicleManagement;
        private TextBox txt_CheDao;
        private Label lbl_CheDao;
        private TextBox txt_delPassWord;
        private CheckBox chkEnableAIDetection;

        /// <summary>
        /// Edits go straight to the shared add-on instance, so the new values are live even if
        /// SaveOptions then fails.
        /// </summary>
        private readonly GarmeRenAIShiBie CustomizedBase = GarmeRenAIShiBie.Instance;
        /// <summary>
        /// Bound to system-parameter presets and used only by the delete handler below.
        /// </summary>
        private PresetInfoBLL preseBll = new PresetInfoBLL(PresetType.SysParament);

        public GarmeRenAIShiBieOption()
        {
            // Creates the controls and attaches the Load handler; without it the form would show
            // no settings.
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Values are trimmed before storing, so stray spaces cannot break the URL
            // concatenation in the add-on.
            CustomizedBase.ServerAddress = txtServerAddress.Text.Trim();
            CustomizedBase.ImageAnalysisInterface = txtImageAnalysisUrl.Text.Trim();
            CustomizedBase.HealthCheckInterface = txtHealthCheckUrl.Text.Trim();
            // An empty lane box saves an empty LaneNumber, which makes recognition after weighing
            // return code 500 without contacting the service.
            CustomizedBase.LaneNumber = txt_CheDao.Text.Trim();
            // Unchecking turns off both the timer health check and recognition after weighing.
            CustomizedBase.EnableAIDetection = chkEnableAIDetection.Checked;

            // The form only closes when SaveOptions reports more than zero; otherwise it stays
            // open with the entered values.
            if (CustomizedBase.SaveDBOptions() > 0)
            {
                TipHelper.ShowOk("保存标定设置成功");
                this.Close();
            }
            else
            {
                TipHelper.ShowError("保存标定设置失败");
            }
        }

        private void btnVehicleManagement_Click(object sender, EventArgs e)
        {
            // 打开车辆数据管理窗体
            VehicleDataManagementForm vehicleManagementForm = new VehicleDataManagementForm();
            vehicleManagementForm.StartPosition = FormStartPosition.CenterScreen;
            vehicleManagementForm.Show();
            // Closing here discards any unsaved edits on this form.
            this.Close();
        }

        private void txt_delPassWord_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke: when the text equals this string, the delete runs once the
            // user confirms it, and again if it is retyped.
            if (txt_delPassWord.Text == "Weight1234"
                && MessageBox.Show("确定要删除全部系统参数预置数据吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // PresetInfoSQL.Delete runs with no parameters against system-parameter presets;
                // the count of removed rows is shown.
                int rowAffected = preseBll.Execute(PresetInfoSQL.Delete, Array.Empty<object>());
                MessageBox.Show(string.Format("删除成功，删除了{0}条数据", rowAffected));
            }
        }

        /// <summary>
        /// Values come from the shared instance, so after a failed save, reopening the form shows
        /// the unsaved edits still held in memory.
        /// </summary>
        private void GarmeRenAIShiBieOption_Load(object sender, EventArgs e)
        {
            txtServerAddress.Text = CustomizedBase.ServerAddress;
            txtImageAnalysisUrl.Text = CustomizedBase.ImageAnalysisInterface;
            txtHealthCheckUrl.Text = CustomizedBase.HealthCheckInterface;
            txt_CheDao.Text = CustomizedBase.LaneNumber;
            chkEnableAIDetection.Checked = CustomizedBase.EnableAIDetection;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three columns of 15/70/15 percent and seven rows. Labels sit in column 0, inputs in
        /// column 1, and the checkbox and delete box in column 2. Row 4 is 70 px high for the
        /// taller vehicle button.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.txt_CheDao = new TextBox();
            this.lbl_CheDao = new Label();
            this.txtServerAddress = new TextBox();
            this.lblServerAddress = new Label();
            this.txtImageAnalysisUrl = new TextBox();
            this.lblImageAnalysisUrl = new Label();
            this.btnSave = new Button();
            this.lblHealthCheckUrl = new Label();
            this.txtHealthCheckUrl = new TextBox();
            this.btnVehicleManagement = new Button();
            this.txt_delPassWord = new TextBox();
            this.chkEnableAIDetection = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this.txt_CheDao, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_CheDao, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtServerAddress, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblServerAddress, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtImageAnalysisUrl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblImageAnalysisUrl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblHealthCheckUrl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtHealthCheckUrl, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnVehicleManagement, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txt_delPassWord, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkEnableAIDetection, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(800, 450);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txt_CheDao
            // 
            this.txt_CheDao.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txt_CheDao.Location = new Point(123, 111);
            this.txt_CheDao.Name = "txt_CheDao";
            this.txt_CheDao.Size = new Size(554, 23);
            this.txt_CheDao.TabIndex = 16;
            // 
            // lbl_CheDao
            // 
            this.lbl_CheDao.Anchor = AnchorStyles.Right;
            this.lbl_CheDao.AutoSize = true;
            this.lbl_CheDao.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CheDao.Location = new Point(73, 114);
            this.lbl_CheDao.Name = "lbl_CheDao";
            this.lbl_CheDao.Size = new Size(44, 17);
            this.lbl_CheDao.TabIndex = 15;
            this.lbl_CheDao.Text = "车道号";
            // 
            // txtServerAddress
            // 
            this.txtServerAddress.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtServerAddress.Location = new Point(123, 6);
            this.txtServerAddress.Name = "txtServerAddress";
            this.txtServerAddress.Size = new Size(554, 23);
            this.txtServerAddress.TabIndex = 2;
            // 
            // lblServerAddress
            // 
            this.lblServerAddress.Anchor = AnchorStyles.Right;
            this.lblServerAddress.AutoSize = true;
            this.lblServerAddress.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblServerAddress.Location = new Point(49, 9);
            this.lblServerAddress.Name = "lblServerAddress";
            this.lblServerAddress.Size = new Size(68, 17);
            this.lblServerAddress.TabIndex = 1;
            this.lblServerAddress.Text = "服务器地址";
            // 
            // txtImageAnalysisUrl
            // 
            this.txtImageAnalysisUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtImageAnalysisUrl.Location = new Point(123, 41);
            this.txtImageAnalysisUrl.Name = "txtImageAnalysisUrl";
            this.txtImageAnalysisUrl.Size = new Size(554, 23);
            this.txtImageAnalysisUrl.TabIndex = 4;
            // 
            // lblImageAnalysisUrl
            // 
            this.lblImageAnalysisUrl.Anchor = AnchorStyles.Right;
            this.lblImageAnalysisUrl.AutoSize = true;
            this.lblImageAnalysisUrl.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblImageAnalysisUrl.Location = new Point(37, 44);
            this.lblImageAnalysisUrl.Name = "lblImageAnalysisUrl";
            this.lblImageAnalysisUrl.Size = new Size(80, 17);
            this.lblImageAnalysisUrl.TabIndex = 3;
            this.lblImageAnalysisUrl.Text = "图像解析接口";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.None;
            this.btnSave.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new Point(337, 216);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(126, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblHealthCheckUrl
            // 
            this.lblHealthCheckUrl.Anchor = AnchorStyles.Right;
            this.lblHealthCheckUrl.AutoSize = true;
            this.lblHealthCheckUrl.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblHealthCheckUrl.Location = new Point(37, 79);
            this.lblHealthCheckUrl.Name = "lblHealthCheckUrl";
            this.lblHealthCheckUrl.Size = new Size(80, 17);
            this.lblHealthCheckUrl.TabIndex = 12;
            this.lblHealthCheckUrl.Text = "健康检查接口";
            // 
            // txtHealthCheckUrl
            // 
            this.txtHealthCheckUrl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtHealthCheckUrl.Location = new Point(123, 76);
            this.txtHealthCheckUrl.Name = "txtHealthCheckUrl";
            this.txtHealthCheckUrl.Size = new Size(554, 23);
            this.txtHealthCheckUrl.TabIndex = 13;
            // 
            // btnVehicleManagement
            // 
            this.btnVehicleManagement.Anchor = AnchorStyles.None;
            this.btnVehicleManagement.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnVehicleManagement.Location = new Point(337, 155);
            this.btnVehicleManagement.Name = "btnVehicleManagement";
            this.btnVehicleManagement.Size = new Size(125, 40);
            this.btnVehicleManagement.TabIndex = 14;
            this.btnVehicleManagement.Text = "车辆数据管理";
            this.btnVehicleManagement.UseVisualStyleBackColor = true;
            this.btnVehicleManagement.Click += new EventHandler(this.btnVehicleManagement_Click);
            // 
            // txt_delPassWord
            // 
            this.txt_delPassWord.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txt_delPassWord.Location = new Point(683, 163);
            this.txt_delPassWord.Name = "txt_delPassWord";
            this.txt_delPassWord.PasswordChar = '*';
            this.txt_delPassWord.Size = new Size(114, 23);
            this.txt_delPassWord.TabIndex = 17;
            this.txt_delPassWord.TextChanged += new EventHandler(this.txt_delPassWord_TextChanged);
            // 
            // chkEnableAIDetection
            // 
            this.chkEnableAIDetection.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.chkEnableAIDetection.AutoSize = true;
            this.chkEnableAIDetection.Location = new Point(683, 42);
            this.chkEnableAIDetection.Name = "chkEnableAIDetection";
            this.chkEnableAIDetection.Size = new Size(114, 21);
            this.chkEnableAIDetection.TabIndex = 18;
            this.chkEnableAIDetection.Text = "启用AI识别";
            this.chkEnableAIDetection.UseVisualStyleBackColor = true;
            // 
            // GarmeRenAIShiBieOption
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GarmeRenAIShiBieOption";
            this.Text = "AI识别货物设置";
            this.Load += new EventHandler(this.GarmeRenAIShiBieOption_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
