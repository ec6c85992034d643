namespace Customize.德高
{
    partial class FormOrderSlector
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
            this.dviSelector = new System.Windows.Forms.DataGridView();
            this.tlpBtns = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dviSelector)).BeginInit();
            this.tlpBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // dviSelector
            // 
            this.dviSelector.AllowUserToAddRows = false;
            this.dviSelector.AllowUserToDeleteRows = false;
            this.dviSelector.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dviSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dviSelector.Location = new System.Drawing.Point(0, 0);
            this.dviSelector.MultiSelect = false;
            this.dviSelector.Name = "dviSelector";
            this.dviSelector.ReadOnly = true;
            this.dviSelector.RowTemplate.Height = 40;
            this.dviSelector.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dviSelector.Size = new System.Drawing.Size(667, 373);
            this.dviSelector.TabIndex = 0;
            this.dviSelector.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnDviMouseDoubleClick);
            // 
            // tlpBtns
            // 
            this.tlpBtns.ColumnCount = 2;
            this.tlpBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBtns.Controls.Add(this.btnCancle, 1, 0);
            this.tlpBtns.Controls.Add(this.btnSelect, 0, 0);
            this.tlpBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpBtns.Location = new System.Drawing.Point(0, 373);
            this.tlpBtns.Name = "tlpBtns";
            this.tlpBtns.RowCount = 1;
            this.tlpBtns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBtns.Size = new System.Drawing.Size(667, 58);
            this.tlpBtns.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.Location = new System.Drawing.Point(116, 11);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 35);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择";
            this.tooltip.SetToolTip(this.btnSelect, "选中的订单必须匹配车牌过磅");
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.OnSelectClick);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancle.Location = new System.Drawing.Point(450, 11);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(100, 35);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // FormOrderSlector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(667, 431);
            this.Controls.Add(this.dviSelector);
            this.Controls.Add(this.tlpBtns);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Name = "FormOrderSlector";
            this.Text = "选择订单";
            this.Shown += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.dviSelector)).EndInit();
            this.tlpBtns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dviSelector;
        private System.Windows.Forms.TableLayoutPanel tlpBtns;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ToolTip tooltip;
    }
}
