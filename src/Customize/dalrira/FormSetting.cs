/*
 * Settings dialog for the XinNengYuan singleton and the API server port. Load fills the controls
 * from conf/api.ini and from the singleton's options. OK writes back the lifespan and four flags
 * and saves them with SaveDBOptions. It then stores a changed port separately and restarts
 * ApiHelper. The two address boxes are read-only and are never written back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.dalrira
{
	public class FormSetting : Form
	{
		IContainer components = null;
		TableLayoutPanel tableLayoutPanel1;
		Button btnOK;
		Label lblPort;
		Label lblApiOrder;
		TextBox txtApiOrder;
		TextBox txtPort;
		Label lblApiGetWeightList;
		TextBox txtApiGetWeightList;
		CheckBox chkResetToAutoWeigh;
		CheckBox chkManualMultiWeighOnly;
		CheckBox chkQueryCompletedOnly;
		CheckBox chkApiServiceEnabled;
		Label lblOrderLifespan;
		TextBox txtOrderLifespan;

		readonly XinNengYuan xny = XinNengYuan.Instance;
		readonly IniFile iniFile = new IniFile("conf/api.ini");
		

		public FormSetting()
		{
			InitializeComponent();
		}

		void FormSetting_Load(object sender, EventArgs e)
		{
			// Falls back to 11922 when the Server/Port key is missing.
			this.txtPort.Text = iniFile.Read("Server", "Port", "11922");
			this.txtApiGetWeightList.Text = xny.ApiGetWeightList;
			this.txtApiOrder.Text = xny.ApiOrder;
			this.txtOrderLifespan.Text = xny.OrderLifespan.ToString();
			this.chkResetToAutoWeigh.Checked = xny.ResetToAutoWeigh;
			this.chkManualMultiWeighOnly.Checked = xny.ManualMultiWeighOnly;
			this.chkQueryCompletedOnly.Checked = xny.QueryCompletedOnly;
			this.chkApiServiceEnabled.Checked = xny.ApiServiceEnabled;
		}
		void btnOK_Click(object sender, EventArgs e)
		{
			xny.OrderLifespan = this.txtOrderLifespan.Text.ToInt32();
			xny.ResetToAutoWeigh = this.chkResetToAutoWeigh.Checked;
			xny.ManualMultiWeighOnly = this.chkManualMultiWeighOnly.Checked;
			xny.QueryCompletedOnly = this.chkQueryCompletedOnly.Checked;
			xny.ApiServiceEnabled = chkApiServiceEnabled.Checked;
			// The port step below runs whether or not this save succeeds.
			int rs = xny.SaveDBOptions();
			if (rs > 0)
			{
				MessageBox.Show($"数据库保存{rs}个选项成功！");
			}
			else
			{
				MessageBox.Show("数据库保存选项失败！");
			}

			int newPort;
			// A failed parse leaves newPort at 0, which skips the port change.
			int.TryParse(this.txtPort.Text, out newPort);
			ApiHelper apiHelper = ApiHelper.Instance;
			var oldPort = apiHelper.Port;
			// For example, 11922 to 11923 writes the ini and restarts the helper, while an
			// unchanged or non-positive value does nothing.
			if (oldPort > 0 && newPort > 0 && oldPort != newPort)//端口值有修改
			{
				iniFile.Write("Server", "Port", newPort);
				apiHelper.Restart();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.btnOK = new Button();
			this.lblPort = new Label();
			this.txtPort = new TextBox();
			this.txtApiOrder = new TextBox();
			this.lblApiOrder = new Label();
			this.lblApiGetWeightList = new Label();
			this.txtApiGetWeightList = new TextBox();
			this.chkApiServiceEnabled = new CheckBox();
			this.chkQueryCompletedOnly = new CheckBox();
			this.chkManualMultiWeighOnly = new CheckBox();
			this.chkResetToAutoWeigh = new CheckBox();
			this.lblOrderLifespan = new Label();
			this.txtOrderLifespan = new TextBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.5898F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.4102F));
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblPort, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtPort, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtApiOrder, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblApiOrder, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblApiGetWeightList, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtApiGetWeightList, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.chkApiServiceEnabled, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.chkQueryCompletedOnly, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.chkManualMultiWeighOnly, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.chkResetToAutoWeigh, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblOrderLifespan, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtOrderLifespan, 1, 3);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(10, 10);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableLayoutPanel1.Size = new Size(502, 380);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.None;
			this.btnOK.Location = new Point(288, 310);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(99, 39);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// lblPort
			// 
			this.lblPort.Anchor = AnchorStyles.Right;
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new Point(55, 8);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new Size(115, 19);
			this.lblPort.TabIndex = 2;
			this.lblPort.Text = "接口服务端口：";
			// 
			// txtPort
			// 
			this.txtPort.Anchor = AnchorStyles.Left;
			this.txtPort.Location = new Point(176, 5);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new Size(136, 25);
			this.txtPort.TabIndex = 4;
			this.txtPort.TextAlign = HorizontalAlignment.Center;
			// 
			// txtApiOrder
			// 
			this.txtApiOrder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txtApiOrder.Location = new Point(176, 75);
			this.txtApiOrder.Name = "txtApiOrder";
			this.txtApiOrder.ReadOnly = true;
			this.txtApiOrder.Size = new Size(323, 25);
			this.txtApiOrder.TabIndex = 5;
			// 
			// lblApiOrder
			// 
			this.lblApiOrder.Anchor = AnchorStyles.Right;
			this.lblApiOrder.AutoSize = true;
			this.lblApiOrder.Location = new Point(83, 78);
			this.lblApiOrder.Name = "lblApiOrder";
			this.lblApiOrder.Size = new Size(87, 19);
			this.lblApiOrder.TabIndex = 3;
			this.lblApiOrder.Text = "订单接口：";
			// 
			// lblApiGetWeightList
			// 
			this.lblApiGetWeightList.Anchor = AnchorStyles.Right;
			this.lblApiGetWeightList.AutoSize = true;
			this.lblApiGetWeightList.Location = new Point(57, 43);
			this.lblApiGetWeightList.Name = "lblApiGetWeightList";
			this.lblApiGetWeightList.Size = new Size(113, 19);
			this.lblApiGetWeightList.TabIndex = 6;
			this.lblApiGetWeightList.Text = "称重列表接口：";
			// 
			// txtApiGetWeightList
			// 
			this.txtApiGetWeightList.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.txtApiGetWeightList.Location = new Point(176, 40);
			this.txtApiGetWeightList.Name = "txtApiGetWeightList";
			this.txtApiGetWeightList.ReadOnly = true;
			this.txtApiGetWeightList.Size = new Size(323, 25);
			this.txtApiGetWeightList.TabIndex = 7;
			// 
			// chkApiServiceEnabled
			// 
			this.chkApiServiceEnabled.AutoSize = true;
			this.chkApiServiceEnabled.Location = new Point(176, 248);
			this.chkApiServiceEnabled.Name = "chkApiServiceEnabled";
			this.chkApiServiceEnabled.Size = new Size(106, 23);
			this.chkApiServiceEnabled.TabIndex = 12;
			this.chkApiServiceEnabled.Text = "启用接口服务";
			this.chkApiServiceEnabled.UseVisualStyleBackColor = true;
			// 
			// chkQueryCompletedOnly
			// 
			this.chkQueryCompletedOnly.AutoSize = true;
			this.chkQueryCompletedOnly.Location = new Point(176, 213);
			this.chkQueryCompletedOnly.Name = "chkQueryCompletedOnly";
			this.chkQueryCompletedOnly.Size = new Size(184, 23);
			this.chkQueryCompletedOnly.TabIndex = 11;
			this.chkQueryCompletedOnly.Text = "只查询已完成的称重记录";
			this.chkQueryCompletedOnly.UseVisualStyleBackColor = true;
			// 
			// chkManualMultiWeighOnly
			// 
			this.chkManualMultiWeighOnly.Anchor = AnchorStyles.Left;
			this.chkManualMultiWeighOnly.AutoSize = true;
			this.chkManualMultiWeighOnly.Location = new Point(176, 181);
			this.chkManualMultiWeighOnly.Name = "chkManualMultiWeighOnly";
			this.chkManualMultiWeighOnly.Size = new Size(132, 23);
			this.chkManualMultiWeighOnly.TabIndex = 10;
			this.chkManualMultiWeighOnly.Text = "仅手动多次称重";
			this.chkManualMultiWeighOnly.UseVisualStyleBackColor = true;
			// 
			// chkResetToAutoWeigh
			// 
			this.chkResetToAutoWeigh.Anchor = AnchorStyles.Left;
			this.chkResetToAutoWeigh.AutoSize = true;
			this.chkResetToAutoWeigh.Location = new Point(176, 146);
			this.chkResetToAutoWeigh.Name = "chkResetToAutoWeigh";
			this.chkResetToAutoWeigh.Size = new Size(145, 23);
			this.chkResetToAutoWeigh.TabIndex = 9;
			this.chkResetToAutoWeigh.Text = "称重后恢复自动称重";
			this.chkResetToAutoWeigh.UseVisualStyleBackColor = true;
			// 
			// lblOrderLifespan
			// 
			this.lblOrderLifespan.Anchor = AnchorStyles.Right;
			this.lblOrderLifespan.AutoSize = true;
			this.lblOrderLifespan.Location = new Point(62, 113);
			this.lblOrderLifespan.Name = "lblOrderLifespan";
			this.lblOrderLifespan.Size = new Size(108, 19);
			this.lblOrderLifespan.TabIndex = 13;
			this.lblOrderLifespan.Text = "订单有效期：";
			// 
			// txtOrderLifespan
			// 
			this.txtOrderLifespan.Anchor = AnchorStyles.Left;
			this.txtOrderLifespan.Location = new Point(176, 110);
			this.txtOrderLifespan.Name = "txtOrderLifespan";
			this.txtOrderLifespan.Size = new Size(136, 25);
			this.txtOrderLifespan.TabIndex = 14;
			this.txtOrderLifespan.TextAlign = HorizontalAlignment.Center;
			// 
			// FormSetting
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(522, 400);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Name = "FormSetting";
			this.Padding = new Padding(10);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "接口设置";
			this.Load += new EventHandler(this.FormSetting_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
