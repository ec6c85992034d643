/*
 * Shows price rules in a read-only grid. The constructor builds the controls, calls EscapeToQuit
 * and applies the sub skin. On Load the grid is configured. On Shown it reads every record from
 * PresetInfo15BLL, maps each one to a PriceRule, orders the rules by Id and binds them.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Weighing;
using Weighing.BLL;

namespace Customize.ZalmeVik
{
    public class FormPriceRule : Form
    {
        #region 公共方法
        /// <summary>
        /// 创建实例
        /// </summary>
        public FormPriceRule()
        {
            InitializeComponent();
            this.EscapeToQuit();
            SkinHelper.Instance.SetSubSkin(this, true);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// The columns are configured on Load so they are in place before Shown binds the data.
        /// </summary>
        private void FormPriceRule_Load(object sender, EventArgs e)
        {
            InitDataGridView();
        }

        private void FormPriceRule_Shown(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitDataGridView()
        {
            var dgv = dataGridView1;
            // Setting ReadOnly on the whole grid overrides the designer, where only the price
            // column was left editable.
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            // With generation off, only the three designer columns appear, matched to Level, Price
            // and Remark through DataPropertyName.
            dgv.AutoGenerateColumns = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Fill mode shares the grid's width among the three columns.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void RefreshData()
        {
            try
            {
                // Field1 (basePrice1) becomes the level and Field2 (basePrice2) the price; remark is
                // always empty.
                // The list is sorted by Id and materialized so the grid binds a concrete list.
                var list = PresetInfo15BLL.Instance.GetList().Select(t => new PriceRule
                {
                    Id = t.ID,
                    Level = t.Field1,
                    Price = t.Field2.ToDecimal(),
                    Remark = string.Empty
                }).OrderBy(t => t.Id);
                // If reading or mapping throws, the assignment is skipped, so the grid keeps
                // whatever it showed before and the error appears in a message box.
                dataGridView1.DataSource = list.ToList();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }


        #endregion

        #region 窗体设计

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn colLevel;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colRemark;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three text columns bound by property name, and the grid fills the whole window.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.colLevel = new DataGridViewTextBoxColumn();
            this.colPrice = new DataGridViewTextBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colLevel,
            this.colPrice,
            this.colRemark});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(564, 345);
            this.dataGridView1.TabIndex = 0;
            // 
            // colLevel
            // 
            this.colLevel.DataPropertyName = "Level";
            this.colLevel.HeaderText = "等级";
            this.colLevel.Name = "colLevel";
            this.colLevel.ReadOnly = true;
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            this.colPrice.HeaderText = "单价";
            this.colPrice.Name = "colPrice";
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "Remark";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            // 
            // FormPriceRule
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(564, 345);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormPriceRule";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "价格规则";
            this.Load += new EventHandler(this.FormPriceRule_Load);
            this.Shown += new EventHandler(this.FormPriceRule_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
