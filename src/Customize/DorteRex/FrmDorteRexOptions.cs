/*
 * Options dialog for the DorteRex singleton. On load it fills the endpoint and device fields and
 * lists every goods preset, ticking those flagged '是'. On save it writes the trimmed texts back,
 * stores '是' or '否' for each goods name and persists the options. A separate button runs
 * InitFieldDefinition and reports its count.
 */
using Weighing;
using Weighing.Entity;
using Weighing.BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Customize.DorteRex
{
    public class FrmDorteRexOptions : Form
    {
        public FrmDorteRexOptions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Refers to the same singleton whose properties OnTimer reads, so saved values apply to
        /// its next tick.
        /// </summary>
        DorteRex Owner = DorteRex.Instance;
        private static PresetInfoBLL bll = new PresetInfoBLL();
        private void FrmOptions_Load(object sender, EventArgs e)
        {
            txtApiUploadWeight.Text = Owner.ApiUploadWeight;
            txtDeviceNumber.Text = Owner.DeviceNumber;
            txtDeviceID.Text = Owner.DeviceID;
            dgvGoodsNames.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Rows are added in the order GetGoods returns them, so row index i matches goods[i];
            // Field2 supplies the name that Save later passes to UpdateUpload.
            var goods = bll.GetGoods();
            for (int i = 0; i < goods.Count(); i++)
            {
                dgvGoodsNames.Rows.Add();
                dgvGoodsNames.Rows[i].Cells[0].Value = goods[i].Field2;
                if (goods[i].Field20 == "是")
                {
                    dgvGoodsNames.Rows[i].Cells[1].Value = true;
                }
            }
            // Turned off after filling so the grid has no trailing new-entry row; otherwise the
            // save loop, which reads Cells[0] of every row, would meet a row with no name.
            dgvGoodsNames.AllowUserToAddRows = false;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Owner.ApiUploadWeight = txtApiUploadWeight.Text.Trim();
            Owner.DeviceNumber = txtDeviceNumber.Text.Trim();
            Owner.DeviceID = txtDeviceID.Text.Trim();
            for (int i = 0; i < dgvGoodsNames.Rows.Count; i++)
            {
                // A checkbox cell that was never touched has a null value and is saved as '否',
                // like an unticked one, so every listed goods item gets an explicit flag.
                if (dgvGoodsNames.Rows[i].Cells[1].Value != null)
                {
                    if (dgvGoodsNames.Rows[i].Cells[1].Value.ToString() == "True")
                    {
                        bll.UpdateUpload(dgvGoodsNames.Rows[i].Cells[0].Value.ToString(), "是");
                    }
                    else
                    {
                        bll.UpdateUpload(dgvGoodsNames.Rows[i].Cells[0].Value.ToString(), "否");
                    }
                }
                else
                {
                    bll.UpdateUpload(dgvGoodsNames.Rows[i].Cells[0].Value.ToString(), "否");
                }
            }
            // Persisted only after all rows are written; the dialog then closes.
            Owner.SaveDBOptions();
            MessageBox.Show("保存成功");
            this.Close();
        }

        private void btnInitFieldDefinition_Click(object sender, EventArgs e)
        {
            int result = Owner.InitFieldDefinition();
            MessageBox.Show($"已初始化字段配置{result}个");
        }

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblApiUploadWeight;
        private TextBox txtApiUploadWeight;
        private Button btnInitFieldDefinition;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnCancel;
        private Button btnSave;
        private DataGridView dgvGoodsNames;
        private DataGridViewTextBoxColumn colGoodsName;
        private DataGridViewCheckBoxColumn colUpload;
        private Label lblDeviceNumber;
        private TextBox txtDeviceNumber;
        private Label lblDeviceID;
        private TextBox txtDeviceID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows of the outer table, from top to bottom: endpoint, device number, device ID, goods
        /// grid, init button, and the save/cancel panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblApiUploadWeight = new Label();
            this.txtApiUploadWeight = new TextBox();
            this.lblDeviceNumber = new Label();
            this.txtDeviceNumber = new TextBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.btnInitFieldDefinition = new Button();
            this.dgvGoodsNames = new DataGridView();
            this.colGoodsName = new DataGridViewTextBoxColumn();
            this.colUpload = new DataGridViewCheckBoxColumn();
            this.lblDeviceID = new Label();
            this.txtDeviceID = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this.dgvGoodsNames).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblApiUploadWeight, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtApiUploadWeight, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDeviceNumber, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceNumber, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnInitFieldDefinition, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.dgvGoodsNames, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDeviceID, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceID, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 330F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new Size(635, 542);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblApiUploadWeight
            // 
            this.lblApiUploadWeight.Anchor = AnchorStyles.Right;
            this.lblApiUploadWeight.AutoSize = true;
            this.lblApiUploadWeight.Location = new Point(3, 10);
            this.lblApiUploadWeight.Name = "lblApiUploadWeight";
            this.lblApiUploadWeight.Size = new Size(87, 19);
            this.lblApiUploadWeight.TabIndex = 0;
            this.lblApiUploadWeight.Text = "上传接口地址";
            // 
            // txtApiUploadWeight
            // 
            this.txtApiUploadWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtApiUploadWeight.Location = new Point(96, 7);
            this.txtApiUploadWeight.Name = "txtApiUploadWeight";
            this.txtApiUploadWeight.Size = new Size(536, 25);
            this.txtApiUploadWeight.TabIndex = 1;
            // 
            // lblDeviceNumber
            // 
            this.lblDeviceNumber.Anchor = AnchorStyles.Right;
            this.lblDeviceNumber.AutoSize = true;
            this.lblDeviceNumber.Location = new Point(29, 48);
            this.lblDeviceNumber.Name = "lblDeviceNumber";
            this.lblDeviceNumber.Size = new Size(61, 19);
            this.lblDeviceNumber.TabIndex = 8;
            this.lblDeviceNumber.Text = "设备编号";
            // 
            // txtDeviceNumber
            // 
            this.txtDeviceNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDeviceNumber.Location = new Point(96, 45);
            this.txtDeviceNumber.Name = "txtDeviceNumber";
            this.txtDeviceNumber.Size = new Size(536, 25);
            this.txtDeviceNumber.TabIndex = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel2.Location = new Point(96, 483);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(526, 50);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.None;
            this.btnCancel.Location = new Point(348, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(93, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.None;
            this.btnSave.Location = new Point(85, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(93, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnInitFieldDefinition
            // 
            this.btnInitFieldDefinition.Anchor = AnchorStyles.None;
            this.btnInitFieldDefinition.Location = new Point(304, 441);
            this.btnInitFieldDefinition.Name = "btnInitFieldDefinition";
            this.btnInitFieldDefinition.Size = new Size(119, 34);
            this.btnInitFieldDefinition.TabIndex = 3;
            this.btnInitFieldDefinition.Text = "初始化字段配置";
            this.btnInitFieldDefinition.UseVisualStyleBackColor = true;
            this.btnInitFieldDefinition.Click += new EventHandler(this.btnInitFieldDefinition_Click);
            // 
            // dgvGoodsNames
            // 
            this.dgvGoodsNames.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGoodsNames.Columns.AddRange(new DataGridViewColumn[] { this.colGoodsName, this.colUpload });
            this.dgvGoodsNames.Dock = DockStyle.Fill;
            this.dgvGoodsNames.Location = new Point(96, 109);
            this.dgvGoodsNames.Name = "dgvGoodsNames";
            this.dgvGoodsNames.RowTemplate.Height = 23;
            this.dgvGoodsNames.Size = new Size(536, 324);
            this.dgvGoodsNames.TabIndex = 5;
            // 
            // colGoodsName
            // 
            this.colGoodsName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colGoodsName.HeaderText = "商品名称";
            this.colGoodsName.Name = "colGoodsName";
            // 
            // colUpload
            // 
            this.colUpload.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colUpload.HeaderText = "是否上传";
            this.colUpload.Name = "colUpload";
            this.colUpload.Resizable = DataGridViewTriState.True;
            this.colUpload.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.Anchor = AnchorStyles.Right;
            this.lblDeviceID.AutoSize = true;
            this.lblDeviceID.Location = new Point(43, 81);
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new Size(47, 19);
            this.lblDeviceID.TabIndex = 10;
            this.lblDeviceID.Text = "设备ID";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDeviceID.Location = new Point(96, 79);
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new Size(536, 25);
            this.txtDeviceID.TabIndex = 11;
            // 
            // FrmDorteRexOptions
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(635, 542);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDorteRexOptions";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Load += new EventHandler(this.FrmOptions_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)this.dgvGoodsNames).EndInit();
            this.ResumeLayout(false);
        }
    }
 
}
