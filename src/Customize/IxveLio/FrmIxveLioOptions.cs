/*
 * Edits the connection settings held by the IxveLio singleton in a small dialog. Load copies the
 * domain, pass code, station id and re-upload flag from the singleton into the controls. OK writes
 * them back and persists them with SaveDBOptions. Cancel closes without touching the singleton,
 * and the redraw button re-runs InitUI.
 */
using System.Windows.Forms;

namespace Customize.IxveLio
{
    public class FrmIxveLioOptions : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbl_ApiDomain;
        private System.Windows.Forms.TextBox txt_ApiDomain;
        private System.Windows.Forms.Label lbl_AuthCode;
        private System.Windows.Forms.TextBox txt_AuthCode;
        private System.Windows.Forms.Label lbl_Bridgeid;
        private System.Windows.Forms.TextBox txt_Bridgeid;
        private System.Windows.Forms.Button btn_Redraw;
        private System.Windows.Forms.CheckBox chk_reuploadEnable;
        private System.Windows.Forms.Label lbl_timerintean;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmIxveLioOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the singleton exists before
        /// InitializeComponent, and every form edits that same instance.
        /// </summary>
        private IxveLio _customizeOption = IxveLio.Instance;
        /// <summary>
        /// 加载
        /// </summary>
        private void FrmIxveLioOptions_Load(object sender, System.EventArgs e)
        {
            txt_ApiDomain.Text = _customizeOption.ApiDomain;
            txt_AuthCode.Text = _customizeOption.AuthCode;
            txt_Bridgeid.Text = _customizeOption.WeighbridgeId;
            chk_reuploadEnable.Checked = _customizeOption.ReuploadEnable;
            // TimerInterval is only displayed here; no control writes it back to the singleton.
            lbl_timerintean.Text = $@"5分钟执行一次;当前⌚{_customizeOption.TimerInterval}秒";


        }
        /// <summary>
        /// 确定按钮事件处理
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The singleton is changed before saving, so if SaveDBOptions fails, the new values
            // stay in memory while the dialog remains open.
            _customizeOption.ApiDomain = txt_ApiDomain.Text;
            _customizeOption.AuthCode = txt_AuthCode.Text;
            _customizeOption.WeighbridgeId = txt_Bridgeid.Text;
            _customizeOption.ReuploadEnable = chk_reuploadEnable.Checked;


            var t = _customizeOption.SaveDBOptions();
            // A positive count of saved parameters closes the dialog; zero or less keeps it open
            // so the user can retry.
            if (t > 0)
            {
                MessageBox.Show($"配置保存成功，保存参数{t}个");
                Close();
            }
            else
            {
                MessageBox.Show("配置保存失败");
            }
        }

        /// <summary>
        /// 重载界面
        /// </summary>
        private void btn_Redraw_Click(object sender, System.EventArgs e)
        {
            _customizeOption.InitUI();
            MessageBox.Show("重载界面成功");
        }
        /// <summary>
        /// 取消按钮事件处理
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源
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
        /// Builds a 3-column, 5-row table: labels in column 0 and text boxes spanning columns 1-2,
        /// then the checkbox and interval label in row 3 and the three buttons in row 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_ApiDomain = new System.Windows.Forms.Label();
            this.txt_ApiDomain = new System.Windows.Forms.TextBox();
            this.lbl_AuthCode = new System.Windows.Forms.Label();
            this.txt_AuthCode = new System.Windows.Forms.TextBox();
            this.lbl_Bridgeid = new System.Windows.Forms.Label();
            this.txt_Bridgeid = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btn_Redraw = new System.Windows.Forms.Button();
            this.chk_reuploadEnable = new System.Windows.Forms.CheckBox();
            this.lbl_timerintean = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btn_Redraw, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ApiDomain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_ApiDomain, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_AuthCode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_AuthCode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Bridgeid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txt_Bridgeid, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.chk_reuploadEnable, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_timerintean, 2, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 254);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_ApiDomain
            // 
            this.lbl_ApiDomain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_ApiDomain.AutoSize = true;
            this.lbl_ApiDomain.Location = new System.Drawing.Point(78, 24);
            this.lbl_ApiDomain.Name = "lbl_ApiDomain";
            this.lbl_ApiDomain.Size = new System.Drawing.Size(77, 12);
            this.lbl_ApiDomain.TabIndex = 0;
            this.lbl_ApiDomain.Text = "接口域名：";
            // 
            // txt_ApiDomain
            // 
            this.txt_ApiDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txt_ApiDomain, 2);
            this.txt_ApiDomain.Location = new System.Drawing.Point(161, 19);
            this.txt_ApiDomain.Name = "txt_ApiDomain";
            this.txt_ApiDomain.Size = new System.Drawing.Size(292, 21);
            this.txt_ApiDomain.TabIndex = 3;
            // 
            // lbl_AuthCode
            // 
            this.lbl_AuthCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_AuthCode.AutoSize = true;
            this.lbl_AuthCode.Location = new System.Drawing.Point(114, 64);
            this.lbl_AuthCode.Name = "lbl_AuthCode";
            this.lbl_AuthCode.Size = new System.Drawing.Size(41, 12);
            this.lbl_AuthCode.TabIndex = 4;
            this.lbl_AuthCode.Text = "通行码";
            // 
            // txt_AuthCode
            // 
            this.txt_AuthCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txt_AuthCode, 2);
            this.txt_AuthCode.Location = new System.Drawing.Point(161, 59);
            this.txt_AuthCode.Name = "txt_AuthCode";
            this.txt_AuthCode.Size = new System.Drawing.Size(292, 21);
            this.txt_AuthCode.TabIndex = 5;
            // 
            // lbl_Bridgeid
            // 
            this.lbl_Bridgeid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Bridgeid.AutoSize = true;
            this.lbl_Bridgeid.Location = new System.Drawing.Point(102, 104);
            this.lbl_Bridgeid.Name = "lbl_Bridgeid";
            this.lbl_Bridgeid.Size = new System.Drawing.Size(53, 12);
            this.lbl_Bridgeid.TabIndex = 6;
            this.lbl_Bridgeid.Text = "称重站代码";
            // 
            // txt_Bridgeid
            // 
            this.txt_Bridgeid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txt_Bridgeid, 2);
            this.txt_Bridgeid.Location = new System.Drawing.Point(161, 99);
            this.txt_Bridgeid.Name = "txt_Bridgeid";
            this.txt_Bridgeid.Size = new System.Drawing.Size(292, 21);
            this.txt_Bridgeid.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.Location = new System.Drawing.Point(182, 189);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(99, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Location = new System.Drawing.Point(331, 189);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(99, 35);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btn_Redraw
            // 
            this.btn_Redraw.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Redraw.Location = new System.Drawing.Point(34, 189);
            this.btn_Redraw.Name = "btn_Redraw";
            this.btn_Redraw.Size = new System.Drawing.Size(99, 35);
            this.btn_Redraw.TabIndex = 8;
            this.btn_Redraw.Text = "重载界面";
            this.btn_Redraw.UseVisualStyleBackColor = true;
            this.btn_Redraw.Click += new System.EventHandler(this.btn_Redraw_Click);
            // 
            // chk_reuploadEnable
            // 
            this.chk_reuploadEnable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chk_reuploadEnable.AutoSize = true;
            this.chk_reuploadEnable.Location = new System.Drawing.Point(161, 142);
            this.chk_reuploadEnable.Name = "chk_reuploadEnable";
            this.chk_reuploadEnable.Size = new System.Drawing.Size(72, 16);
            this.chk_reuploadEnable.TabIndex = 9;
            this.chk_reuploadEnable.Text = "启用重传";
            this.chk_reuploadEnable.UseVisualStyleBackColor = true;
            // 
            // lbl_timerintean
            // 
            this.lbl_timerintean.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_timerintean.AutoSize = true;
            this.lbl_timerintean.Location = new System.Drawing.Point(309, 144);
            this.lbl_timerintean.Name = "lbl_timerintean";
            this.lbl_timerintean.Size = new System.Drawing.Size(53, 12);
            this.lbl_timerintean.TabIndex = 10;
            this.lbl_timerintean.Text = "执行间隔";
            // 
            // FrmIxveLioOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 254);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmIxveLioOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "固废接口配置";
            this.Load += new System.EventHandler(this.FrmIxveLioOptions_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
