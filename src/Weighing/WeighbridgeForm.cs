/*
 * A settings form for the weighbridge record whose WeighbridgeNum is 1. The constructor builds the
 * controls and then fills them from that stored record. Save reads the record again, copies the
 * control values onto it and writes it back through an update filtered to the same number, then
 * reports the result with a tip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Plugin;
using Sunny.UI;

namespace Weighing
{
    public class WeighbridgeForm : PluginForm
    {
        private System.ComponentModel.IContainer components = null;
        private UILabel lblName;
        private UITextBox txtName;
        private UICheckBox cbEnable;
        private UILabel lblUnit;
        private UILabel lblUp;
        private UITextBox txtUp;
        private UILabel lblDown;
        private UITextBox txtDown;
        private UILabel lblOscillation;
        private UITextBox txtOscillation;
        private UIComboBox cbUnit;
        private UIButton btnSave;

        public WeighbridgeForm()
        {
            InitializeComponent();

            InitControl();
        }

        protected void InitControl()
        {
            // When no row has WeighbridgeNum 1, the controls keep their designer defaults.
            var obj = WeighbridgeSettingBLL.Instance.Select.Where(p => p.WeighbridgeNum == 1).ToOne();
            if (obj != null)
            {
                cbEnable.Checked = obj.Enble;
                txtName.Text = obj.WeighbridgeName;
                txtDown.Text = obj.Lessthan;
                txtUp.Text = obj.Morethan;
                txtOscillation.Text = obj.Oscillation;
                cbUnit.SelectedItem = obj.unit;

            }
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Save only updates an existing row; if the row is missing it shows an error and
                // never inserts one.
                var wbsett = WeighbridgeSettingBLL.Instance.Select.Where(p => p.WeighbridgeNum == 1).ToOne();
                if (wbsett == null)
                {
                    this.ShowErrorTip("系统发生异常，无法查询到配置信息");
                    return;
                }
                wbsett.Enble = cbEnable.Checked;
                wbsett.WeighbridgeName = txtName.Text;
                wbsett.Lessthan = txtDown.Text;
                wbsett.Morethan = txtUp.Text;
                wbsett.Oscillation = txtOscillation.Text;
                // The unit is stored as the chosen item's text, which is "kg" or "t" from the
                // combo box's items.
                wbsett.unit = cbUnit.SelectedItem.ToString();
                // Success means at least one row was affected; zero affected rows shows the
                // failure tip.
                bool recode = WeighbridgeSettingBLL.Instance.Update
                             .SetDto(wbsett)
                             .Where(p => p.WeighbridgeNum == 1)
                             .ExecuteAffrows() > 0;

                if (recode)
                {
                    this.ShowSuccessTip("保存成功！");
                }
                else
                {
                    this.ShowErrorTip("保存失败！");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the user sees no tip in this case.
                LogHelper.Error("磅信息配置管理-保存磅配置信息失败", ex);
            }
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
        /// Controls are placed at fixed pixel positions with AutoScaleMode.None, so they are not
        /// scaled by DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new UILabel();
            this.txtName = new UITextBox();
            this.cbEnable = new UICheckBox();
            this.lblUnit = new UILabel();
            this.lblUp = new UILabel();
            this.txtUp = new UITextBox();
            this.lblDown = new UILabel();
            this.txtDown = new UITextBox();
            this.lblOscillation = new UILabel();
            this.txtOscillation = new UITextBox();
            this.cbUnit = new UIComboBox();
            this.btnSave = new UIButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new Font("微软雅黑", 12F);
            this.lblName.Location = new Point(27, 66);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(100, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称";
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // txtName
            // 
            this.txtName.Cursor = Cursors.IBeam;
            this.txtName.Font = new Font("微软雅黑", 12F);
            this.txtName.Location = new Point(123, 66);
            this.txtName.Margin = new Padding(4, 5, 4, 5);
            this.txtName.MinimumSize = new Size(1, 1);
            this.txtName.Name = "txtName";
            this.txtName.ShowText = false;
            this.txtName.Size = new Size(150, 29);
            this.txtName.TabIndex = 1;
            this.txtName.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtName.Watermark = "";
            this.txtName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // cbEnable
            // 
            this.cbEnable.Cursor = Cursors.Hand;
            this.cbEnable.Font = new Font("微软雅黑", 12F);
            this.cbEnable.Location = new Point(31, 23);
            this.cbEnable.MinimumSize = new Size(1, 1);
            this.cbEnable.Name = "cbEnable";
            this.cbEnable.Padding = new Padding(22, 0, 0, 0);
            this.cbEnable.Size = new Size(80, 29);
            this.cbEnable.TabIndex = 2;
            this.cbEnable.Text = "启用";
            this.cbEnable.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new Font("微软雅黑", 12F);
            this.lblUnit.Location = new Point(27, 109);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(100, 23);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "单位";
            this.lblUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.lblUnit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblUp
            // 
            this.lblUp.Font = new Font("微软雅黑", 12F);
            this.lblUp.Location = new Point(27, 146);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new Size(100, 23);
            this.lblUp.TabIndex = 0;
            this.lblUp.Text = "上限";
            this.lblUp.TextAlign = ContentAlignment.MiddleLeft;
            this.lblUp.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // txtUp
            // 
            this.txtUp.Cursor = Cursors.IBeam;
            this.txtUp.Font = new Font("微软雅黑", 12F);
            this.txtUp.Location = new Point(123, 146);
            this.txtUp.Margin = new Padding(4, 5, 4, 5);
            this.txtUp.MinimumSize = new Size(1, 1);
            this.txtUp.Name = "txtUp";
            this.txtUp.ShowText = false;
            this.txtUp.Size = new Size(150, 29);
            this.txtUp.TabIndex = 1;
            this.txtUp.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtUp.Watermark = "";
            this.txtUp.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblDown
            // 
            this.lblDown.Font = new Font("微软雅黑", 12F);
            this.lblDown.Location = new Point(27, 183);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new Size(100, 23);
            this.lblDown.TabIndex = 0;
            this.lblDown.Text = "下限";
            this.lblDown.TextAlign = ContentAlignment.MiddleLeft;
            this.lblDown.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // txtDown
            // 
            this.txtDown.Cursor = Cursors.IBeam;
            this.txtDown.Font = new Font("微软雅黑", 12F);
            this.txtDown.Location = new Point(123, 183);
            this.txtDown.Margin = new Padding(4, 5, 4, 5);
            this.txtDown.MinimumSize = new Size(1, 1);
            this.txtDown.Name = "txtDown";
            this.txtDown.ShowText = false;
            this.txtDown.Size = new Size(150, 29);
            this.txtDown.TabIndex = 1;
            this.txtDown.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtDown.Watermark = "";
            this.txtDown.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblOscillation
            // 
            this.lblOscillation.Font = new Font("微软雅黑", 12F);
            this.lblOscillation.Location = new Point(27, 220);
            this.lblOscillation.Name = "lblOscillation";
            this.lblOscillation.Size = new Size(100, 23);
            this.lblOscillation.TabIndex = 0;
            this.lblOscillation.Text = "振荡";
            this.lblOscillation.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOscillation.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // txtOscillation
            // 
            this.txtOscillation.Cursor = Cursors.IBeam;
            this.txtOscillation.Font = new Font("微软雅黑", 12F);
            this.txtOscillation.Location = new Point(123, 220);
            this.txtOscillation.Margin = new Padding(4, 5, 4, 5);
            this.txtOscillation.MinimumSize = new Size(1, 1);
            this.txtOscillation.Name = "txtOscillation";
            this.txtOscillation.ShowText = false;
            this.txtOscillation.Size = new Size(150, 29);
            this.txtOscillation.TabIndex = 1;
            this.txtOscillation.TextAlignment = ContentAlignment.MiddleLeft;
            this.txtOscillation.Watermark = "";
            this.txtOscillation.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // cbUnit
            // 
            this.cbUnit.DataSource = null;
            this.cbUnit.FillColor = Color.White;
            this.cbUnit.Font = new Font("微软雅黑", 12F);
            this.cbUnit.Items.AddRange(new object[] {
            "kg",
            "t"});
            this.cbUnit.Location = new Point(123, 107);
            this.cbUnit.Margin = new Padding(4, 5, 4, 5);
            this.cbUnit.MinimumSize = new Size(63, 0);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Padding = new Padding(0, 0, 30, 2);
            this.cbUnit.Size = new Size(150, 29);
            this.cbUnit.TabIndex = 4;
            this.cbUnit.TextAlignment = ContentAlignment.MiddleLeft;
            this.cbUnit.Watermark = "";
            this.cbUnit.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.Font = new Font("微软雅黑", 12F);
            this.btnSave.Location = new Point(123, 272);
            this.btnSave.MinimumSize = new Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 35);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // WeighbridgeForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1050, 860);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbUnit);
            this.Controls.Add(this.cbEnable);
            this.Controls.Add(this.txtOscillation);
            this.Controls.Add(this.txtDown);
            this.Controls.Add(this.txtUp);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblOscillation);
            this.Controls.Add(this.lblDown);
            this.Controls.Add(this.lblUp);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeighbridgeForm";
            this.Text = "磅信息配置";
            this.ResumeLayout(false);
        }
    }
}
