using System.Windows.Forms;

namespace Weighing.Backend
{
    partial class frmVipList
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            dataGrid = new Sunny.UI.UIDataGridView();
            cbFieldName = new Sunny.UI.UIComboBox();
            txtKeyword = new Sunny.UI.UITextBox();
            btnSearch = new Sunny.UI.UISymbolButton();
            page = new Sunny.UI.UIPagination();
            btnMore = new Sunny.UI.UISymbolButton();
            btnRefresh = new Sunny.UI.UISymbolButton();
            btnDelete = new Sunny.UI.UISymbolButton();
            btnAdd = new Sunny.UI.UISymbolButton();
            btnEdit = new Sunny.UI.UISymbolButton();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            SuspendLayout();
            // 
            // dataGrid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGrid.BackgroundColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            dataGrid.EnableHeadersVisualStyles = false;
            dataGrid.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGrid.GridColor = System.Drawing.Color.FromArgb(104, 173, 255);
            dataGrid.Location = new System.Drawing.Point(3, 57);
            dataGrid.Name = "dataGrid";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGrid.RowTemplate.Height = 23;
            dataGrid.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGrid.SelectedIndex = -1;
            dataGrid.Size = new System.Drawing.Size(1035, 746);
            dataGrid.TabIndex = 0;
            dataGrid.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cbFieldName
            // 
            cbFieldName.DataSource = null;
            cbFieldName.FillColor = System.Drawing.Color.White;
            cbFieldName.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbFieldName.Items.AddRange(new object[] { "F_Id", "F_VipCode", "F_Sex" });
            cbFieldName.Location = new System.Drawing.Point(3, 14);
            cbFieldName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            cbFieldName.MinimumSize = new System.Drawing.Size(63, 0);
            cbFieldName.Name = "cbFieldName";
            cbFieldName.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            cbFieldName.Size = new System.Drawing.Size(146, 35);
            cbFieldName.TabIndex = 1;
            cbFieldName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            cbFieldName.Watermark = "";
            cbFieldName.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtKeyword
            // 
            txtKeyword.Cursor = System.Windows.Forms.Cursors.IBeam;
            txtKeyword.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            txtKeyword.Location = new System.Drawing.Point(157, 14);
            txtKeyword.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtKeyword.MinimumSize = new System.Drawing.Size(1, 16);
            txtKeyword.Name = "txtKeyword";
            txtKeyword.ShowText = false;
            txtKeyword.Size = new System.Drawing.Size(164, 35);
            txtKeyword.TabIndex = 2;
            txtKeyword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            txtKeyword.Watermark = "";
            txtKeyword.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSearch
            // 
            btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSearch.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSearch.Location = new System.Drawing.Point(329, 14);
            btnSearch.MinimumSize = new System.Drawing.Size(1, 1);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(100, 35);
            btnSearch.Symbol = 61442;
            btnSearch.TabIndex = 3;
            btnSearch.Text = "查询";
            btnSearch.TipsFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnSearch.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnSearch.Click += btnSearch_Click;
            // 
            // page
            // 
            page.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            page.Location = new System.Drawing.Point(3, 811);
            page.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            page.MinimumSize = new System.Drawing.Size(1, 1);
            page.Name = "page";
            page.RectSides = ToolStripStatusLabelBorderSides.None;
            page.ShowText = false;
            page.Size = new System.Drawing.Size(1034, 35);
            page.TabIndex = 4;
            page.Text = "uiPagination1";
            page.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            page.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnMore
            // 
            btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMore.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            btnMore.Location = new System.Drawing.Point(958, 12);
            btnMore.MinimumSize = new System.Drawing.Size(1, 1);
            btnMore.Name = "btnMore";
            btnMore.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            btnMore.Size = new System.Drawing.Size(80, 35);
            btnMore.Symbol = 61641;
            btnMore.TabIndex = 112;
            btnMore.Text = "更多";
            btnMore.TipsFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnMore.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnRefresh
            // 
            btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            btnRefresh.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            btnRefresh.Location = new System.Drawing.Point(638, 12);
            btnRefresh.MinimumSize = new System.Drawing.Size(1, 1);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            btnRefresh.Size = new System.Drawing.Size(80, 35);
            btnRefresh.Symbol = 61473;
            btnRefresh.TabIndex = 108;
            btnRefresh.Text = "刷新";
            btnRefresh.TipsFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnRefresh.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnDelete
            // 
            btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDelete.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            btnDelete.Location = new System.Drawing.Point(878, 12);
            btnDelete.MinimumSize = new System.Drawing.Size(1, 1);
            btnDelete.Name = "btnDelete";
            btnDelete.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            btnDelete.Size = new System.Drawing.Size(80, 35);
            btnDelete.Symbol = 61453;
            btnDelete.TabIndex = 111;
            btnDelete.Text = "删除";
            btnDelete.TipsFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnDelete.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnAdd
            // 
            btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            btnAdd.Location = new System.Drawing.Point(718, 12);
            btnAdd.MinimumSize = new System.Drawing.Size(1, 1);
            btnAdd.Name = "btnAdd";
            btnAdd.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            btnAdd.Size = new System.Drawing.Size(80, 35);
            btnAdd.Symbol = 61543;
            btnAdd.TabIndex = 109;
            btnAdd.Text = "新增";
            btnAdd.TipsFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnAdd.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            btnAdd.Click += btnAdd_Click;
            // 
            // btnEdit
            // 
            btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            btnEdit.Location = new System.Drawing.Point(798, 12);
            btnEdit.MinimumSize = new System.Drawing.Size(1, 1);
            btnEdit.Name = "btnEdit";
            btnEdit.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            btnEdit.Size = new System.Drawing.Size(80, 35);
            btnEdit.Symbol = 61508;
            btnEdit.TabIndex = 110;
            btnEdit.Text = "编辑";
            btnEdit.TipsFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnEdit.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // frmVipList
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(1050, 860);
            Controls.Add(btnMore);
            Controls.Add(btnRefresh);
            Controls.Add(btnDelete);
            Controls.Add(btnAdd);
            Controls.Add(btnEdit);
            Controls.Add(page);
            Controls.Add(btnSearch);
            Controls.Add(txtKeyword);
            Controls.Add(cbFieldName);
            Controls.Add(dataGrid);
            Name = "frmVipList";
            Text = "frmVipList";
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Sunny.UI.UIDataGridView dataGrid;
        private Sunny.UI.UIComboBox cbFieldName;
        private Sunny.UI.UITextBox txtKeyword;
        private Sunny.UI.UISymbolButton btnSearch;
        private Sunny.UI.UIPagination page;
        private Sunny.UI.UISymbolButton btnMore;
        private Sunny.UI.UISymbolButton btnRefresh;
        private Sunny.UI.UISymbolButton btnDelete;
        private Sunny.UI.UISymbolButton btnAdd;
        private Sunny.UI.UISymbolButton btnEdit;
    }
}
