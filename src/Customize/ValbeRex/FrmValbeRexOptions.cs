using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;

namespace Customize.ValbeRex
{
    /// <summary>
    /// Options of ValbeRex: the platform address, its four paths, whether unknown cars are
    /// accepted, and the field-definition reset that ValbeRex offers.
    /// </summary>
    public class FrmValbeRexOptions : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpBot;
        private System.Windows.Forms.Label lblApiDomain;
        private System.Windows.Forms.TextBox txtApiDomain;
        private System.Windows.Forms.Label lblApiGetInfo;
        private System.Windows.Forms.TextBox txtApiGetInfo;
        private System.Windows.Forms.Label lblApiFirstWeigh;
        private System.Windows.Forms.TextBox txtApiFirstWeigh;
        private System.Windows.Forms.Label lblApiWeightResult;
        private System.Windows.Forms.TextBox txtApiWeightResult;
        private System.Windows.Forms.Label lblApiIsCompliant;
        private System.Windows.Forms.TextBox txtApiIsCompliant;
        private System.Windows.Forms.CheckBox chkAllowUnknowCar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnResetFieldDefinition;

        ValbeRex _owner = ValbeRex.Instance;

        public FrmValbeRexOptions()
        {
            InitializeComponent();
        }

        private void FrmValbeRexOptions_Load(object sender, EventArgs e)
        {
            txtApiDomain.Text = _owner.ApiDomain;
            txtApiGetInfo.Text = _owner.ApiGetInfo;
            txtApiFirstWeigh.Text = _owner.ApiFirstWeigh;
            txtApiWeightResult.Text = _owner.ApiWeightResult;
            txtApiIsCompliant.Text = _owner.ApiIsCompliant;
            chkAllowUnknowCar.Checked = _owner.AllowUnknowCar;
        }

        private void BtnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            _owner.ApiDomain = txtApiDomain.Text.Trim();
            _owner.ApiGetInfo = txtApiGetInfo.Text.Trim();
            _owner.ApiFirstWeigh = txtApiFirstWeigh.Text.Trim();
            _owner.ApiWeightResult = txtApiWeightResult.Text.Trim();
            _owner.ApiIsCompliant = txtApiIsCompliant.Text.Trim();
            _owner.AllowUnknowCar = chkAllowUnknowCar.Checked;
            _owner.SaveDBOptions();

            MessageBox.Show("保存成功");
            Close();
        }

        private void btnResetFieldDefinition_Click(object sender, EventArgs e)
        {
            var count = _owner.InitFieldDefinition();
            MessageBox.Show(string.Format("设置了 {0} 个字段定义", count));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpBot = new System.Windows.Forms.TableLayoutPanel();
            this.lblApiDomain = new System.Windows.Forms.Label();
            this.txtApiDomain = new System.Windows.Forms.TextBox();
            this.lblApiGetInfo = new System.Windows.Forms.Label();
            this.txtApiGetInfo = new System.Windows.Forms.TextBox();
            this.lblApiFirstWeigh = new System.Windows.Forms.Label();
            this.txtApiFirstWeigh = new System.Windows.Forms.TextBox();
            this.lblApiWeightResult = new System.Windows.Forms.Label();
            this.txtApiWeightResult = new System.Windows.Forms.TextBox();
            this.lblApiIsCompliant = new System.Windows.Forms.Label();
            this.txtApiIsCompliant = new System.Windows.Forms.TextBox();
            this.chkAllowUnknowCar = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnResetFieldDefinition = new System.Windows.Forms.Button();
            this.tlpBot.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBot
            // 
            this.tlpBot.ColumnCount = 3;
            this.tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBot.Controls.Add(this.lblApiDomain, 0, 0);
            this.tlpBot.Controls.Add(this.txtApiDomain, 1, 0);
            this.tlpBot.Controls.Add(this.lblApiGetInfo, 0, 1);
            this.tlpBot.Controls.Add(this.txtApiGetInfo, 1, 1);
            this.tlpBot.Controls.Add(this.lblApiFirstWeigh, 0, 2);
            this.tlpBot.Controls.Add(this.txtApiFirstWeigh, 1, 2);
            this.tlpBot.Controls.Add(this.lblApiWeightResult, 0, 3);
            this.tlpBot.Controls.Add(this.txtApiWeightResult, 1, 3);
            this.tlpBot.Controls.Add(this.lblApiIsCompliant, 0, 4);
            this.tlpBot.Controls.Add(this.txtApiIsCompliant, 1, 4);
            this.tlpBot.Controls.Add(this.chkAllowUnknowCar, 1, 5);
            this.tlpBot.Controls.Add(this.btnResetFieldDefinition, 1, 6);
            this.tlpBot.Controls.Add(this.tableLayoutPanel2, 1, 7);
            this.tlpBot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBot.Location = new System.Drawing.Point(0, 0);
            this.tlpBot.Name = "tlpBot";
            this.tlpBot.RowCount = 8;
            for (int i = 0; i < 8; i++)
            {
                this.tlpBot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            }
            this.tlpBot.Size = new System.Drawing.Size(458, 330);
            this.tlpBot.TabIndex = 0;
            // 
            // labels
            // 
            this.lblApiDomain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiDomain.AutoSize = true;
            this.lblApiDomain.Name = "lblApiDomain";
            this.lblApiDomain.Text = "平台地址";
            this.lblApiGetInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiGetInfo.AutoSize = true;
            this.lblApiGetInfo.Name = "lblApiGetInfo";
            this.lblApiGetInfo.Text = "报备信息接口";
            this.lblApiFirstWeigh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiFirstWeigh.AutoSize = true;
            this.lblApiFirstWeigh.Name = "lblApiFirstWeigh";
            this.lblApiFirstWeigh.Text = "一次过磅接口";
            this.lblApiWeightResult.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiWeightResult.AutoSize = true;
            this.lblApiWeightResult.Name = "lblApiWeightResult";
            this.lblApiWeightResult.Text = "二次过磅接口";
            this.lblApiIsCompliant.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiIsCompliant.AutoSize = true;
            this.lblApiIsCompliant.Name = "lblApiIsCompliant";
            this.lblApiIsCompliant.Text = "合规查询接口";
            // 
            // text boxes
            // 
            this.txtApiDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiDomain.Name = "txtApiDomain";
            this.txtApiDomain.TabIndex = 1;
            this.txtApiGetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiGetInfo.Name = "txtApiGetInfo";
            this.txtApiGetInfo.TabIndex = 2;
            this.txtApiFirstWeigh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiFirstWeigh.Name = "txtApiFirstWeigh";
            this.txtApiFirstWeigh.TabIndex = 3;
            this.txtApiWeightResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiWeightResult.Name = "txtApiWeightResult";
            this.txtApiWeightResult.TabIndex = 4;
            this.txtApiIsCompliant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiIsCompliant.Name = "txtApiIsCompliant";
            this.txtApiIsCompliant.TabIndex = 5;
            // 
            // chkAllowUnknowCar
            // 
            this.chkAllowUnknowCar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllowUnknowCar.AutoSize = true;
            this.chkAllowUnknowCar.Name = "chkAllowUnknowCar";
            this.chkAllowUnknowCar.TabIndex = 6;
            this.chkAllowUnknowCar.Text = "允许无报备车辆过磅";
            this.chkAllowUnknowCar.UseVisualStyleBackColor = true;
            // 
            // btnResetFieldDefinition
            // 
            this.btnResetFieldDefinition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnResetFieldDefinition.Name = "btnResetFieldDefinition";
            this.btnResetFieldDefinition.Size = new System.Drawing.Size(119, 34);
            this.btnResetFieldDefinition.TabIndex = 7;
            this.btnResetFieldDefinition.Text = "重置界面字段定义";
            this.btnResetFieldDefinition.UseVisualStyleBackColor = true;
            this.btnResetFieldDefinition.Click += new System.EventHandler(this.btnResetFieldDefinition_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnReturn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(93, 34);
            this.btnReturn.TabIndex = 1;
            this.btnReturn.Text = "返回";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.BtnReturn_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(93, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // FrmValbeRexOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 330);
            this.Controls.Add(this.tlpBot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmValbeRexOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选项";
            this.Load += new System.EventHandler(this.FrmValbeRexOptions_Load);
            this.tlpBot.ResumeLayout(false);
            this.tlpBot.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
