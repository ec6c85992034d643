/*
 * Shows QR-code records in a grid and lets the user filter, import, mark rows used or unused, and
 * delete them. Load fills the default filter, and Shown queues the first BindData. BindData turns
 * the filter controls into a QRQueryParam, asks QRCodeBLL.SearchData for rows and binds them. Each
 * new DataSource first sets column headers, visibility and order from the field options, then
 * fills the row total and colours rows. Import, every context-menu action and the query button all
 * finish by calling BindData again, so the grid always shows a fresh search after a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.Entity;
using Weighing.BLL;

namespace Customize.jaldaro
{
    /// <summary>
    /// Lists QR-code records in a read-only grid with filter, import, column setup and right-click
    /// actions to mark codes used, unused or deleted.
    /// </summary>
    public class FrmQRCodeList : Form
    {
        /// <summary>
        /// Owns the context menu, which is built with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Panel panelTop;
        private DataGridView gridView;
        private StatusStrip statusStrip;
        private FlowLayoutPanel flowLayoutTools;
        private Button btnImport;
        private TableLayoutPanel tableLayoutQuery;
        private Label lblTo;
        private DateTimePicker dtpEnd;
        private Label lblTime;
        private Label lblKeyWord;
        private DateTimePicker dtpBegin;
        private Button btnQuery;
        private TextBox tbxCarNumber;
        private ComboBox cmuUsedState;
        private Label lblUsedState;
        private Label lblTip;
        private Button btnColumnSetting;
        private ContextMenuStrip contextMenuGrid;
        private ToolStripMenuItem tsmiSetUsed;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiSetUnused;
        private ToolStripStatusLabel tsslTotal;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiDelete;

        /// <summary>
        /// The shared data-access instance; its TableName also selects the field options and the
        /// translation prefix used for the grid columns.
        /// </summary>
        private readonly QRCodeBLL GQRCodeBLL = QRCodeBLL.Instance;
        private readonly MultiLanguage GLang = MultiLanguage.Instance;
        /// <summary>
        /// Used only to open the column settings window.
        /// </summary>
        private readonly QRWeighing GQRWeighing = QRWeighing.Instance;

        public FrmQRCodeList()
        {
            // All event handlers, including Load, Shown and the grid events, are attached inside
            // InitializeComponent.
            InitializeComponent();
        }

        private void FrmPrintTemplate_Load(object sender, EventArgs e)
        {
            // Load comes before Shown, so the pickers and the combo already hold their defaults
            // when the first BindData reads them.
            Init();
        }

        private void FrmPrintTemplate_Shown(object sender, EventArgs e)
        {
            // BeginInvoke defers the first query until the Shown handler has returned, so the
            // window paints before the search runs.
            this.BeginInvoke(new Action(BindData));
        }

        /// <summary>
        /// Attached to FormClosing but has no body, so closing is never cancelled here.
        /// </summary>
        private void FormClosingEventHandler(object sender, FormClosingEventArgs e) { }

        #region ***列显示设置***
        /// <summary>
        /// Runs on every new DataSource: only columns whose option has IsShowInList set stay visible,
        /// and headers are translated each time.
        /// </summary>
        private void GridView_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                // If no option has IsShowInList set, the list is empty and the loop below hides
                // every column.
                var list = FieldOptionBLL.Instance.GetOptions(GQRCodeBLL.TableName).Where(d => d.IsShowInList).OrderBy(d=>d.OrderInList).ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    // Options are renumbered 0, 1, 2... in their sorted order, so gaps or negative
                    // stored orders cannot push a column out of place.
                    list[i].OrderInList = i;
                }
                // Read once before the loop; with zero columns the loop body never runs, so the
                // modulo below is never taken by zero.
                var columnCount = this.gridView.ColumnCount;
                foreach (DataGridViewColumn column in this.gridView.Columns)
                {
                    // A column with no data property falls back to its own name for both the
                    // header lookup and the option match.
                    var dataProp = column.DataPropertyName ?? column.Name;
                    // The column name is passed together with the table name so the text is looked
                    // up with the table prefix; string.Empty is the third argument.
                    column.HeaderText = GLang.TransWithPrefix(GQRCodeBLL.TableName, dataProp, string.Empty);
                    var option = list.FirstOrDefault(d => (d.FieldName == dataProp));
                    // A column is shown only when some option's FieldName equals its data
                    // property; if two options share a name, FirstOrDefault takes the first in
                    // sorted order.
                    column.Visible = option != null;
                    if (option != null)
                    {
                        // DisplayIndex must be below the column count; the modulo keeps it there.
                        // With 5 columns an order of 7 becomes 2.
                        int displayIndex = Math.Abs(option.OrderInList) % columnCount;
                        column.DisplayIndex = displayIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only written to the console; the grid keeps whatever layout it
                // had.
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Sets the row total and paints a row red when its code is used or its expire time has
        /// passed.
        /// </summary>
        private void GridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Rows.Count matches the bound records, because AllowUserToAddRows is false and
                // the grid has no blank new-row.
                this.tsslTotal.Text = string.Format(UIMessageTip.QueryResultTotal, this.gridView.Rows.Count);
                // Taken once, so every row is compared against the same instant.
                DateTime nowtime = DateTime.Now;
                foreach (DataGridViewRow row in gridView.Rows)
                {
                    var item = row.DataBoundItem as QRCodeEntity;
                    // An empty or unparsable expire_time leaves expireTime at DateTime.MinValue,
                    // which is always earlier than now, so such rows are painted red too.
                    DateTime.TryParse(item.expire_time,out DateTime expireTime);
                    // item?. guards the flag, but item.expire_time on the line above is read
                    // first, so a row that is not a QRCodeEntity raises and the catch stops the
                    // colouring for the remaining rows.
                    if (item?.is_used == 1 || expireTime < nowtime)
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Same deferral as on Shown: the click handler returns before the search starts.
            this.BeginInvoke(new Action(BindData));
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is reloaded only when the import dialog closes with OK.
                var dia = FormHelper.Open<FrmImportQRCodes>(false);
                // A null dialog leaves the grid unchanged, just like any result other than OK.
                if (dia?.DialogResult == DialogResult.OK)
                {
                    BindData();
                }
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnColumnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                string tableName=GQRCodeBLL.TableName;
                // If either GQRWeighing or IMain is null, nothing opens and no message is shown.
                this.GQRWeighing?.IMain?.ShowFieldOptionSetting(tableName);
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region ***右键菜单***
        private void ContextMenuStrip_Click(object sender, EventArgs e)
        {
            // tsmiSetUsed, labelled LabAvailable, writes is_used = 1.
            SetUsedFlag(true);
        }
        private void ContextMenuStrip_Click1(object sender, EventArgs e)
        {
            // tsmiSetUnused, labelled LabUnavailable, writes is_used = 0.
            SetUsedFlag(false);
        }

        private void contextMenuStrip_Click2(object sender, EventArgs e)
        {
            try
            {
                // The Select is lazy: each Count() and Select below walks SelectedRows again.
                var models = this.gridView.SelectedRows.Cast<DataGridViewRow>().Select(d => d.DataBoundItem as QRCodeEntity);
                if (models != null && models.Count() > 0)
                {
                    int num = models.Count();
                    // A single selection confirms by its code text; more than one shows the bulk
                    // message with the count.
                    string message = models.FirstOrDefault()?.car_number;
                    if (num > 1)
                    {
                        message=string.Format(UIMessageTip.ConfirmBulkDelete, num);
                    }
                    // The default button is No, so pressing Enter does not delete.
                    if (MessageBox.Show(message, UIMessageTip.ConfirmTextTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Still lazy; the keys are read from the current selection when
                        // DeleteQRCodes enumerates them.
                        var ids = models.Select(d => d.KeyId);
                        // A count of 0 rows affected is treated as a failure and the grid is left
                        // as it was.
                        num = GQRCodeBLL.DeleteQRCodes(ids);
                        if (num > 0)
                        {
                            BindData();
                        }
                        else
                        {
                            MessageBox.Show(UIMessageTip.DeleteFailedTip);
                        }
                    }
                }
            }catch(Exception ex)
            {
                // The error is logged before it is shown, so it is recorded even if the user
                // dismisses the box.
                LogHelper.Error(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// true writes is_used = 1 and false writes 0 for every selected row, stamped with the
        /// logged-in user, after a Yes answer.
        /// </summary>
        private void SetUsedFlag(bool b)
        {
            try
            {
                // The same text serves as the confirm caption and as the start of the failure
                // message.
                string title = b ? UIMessageTip.LabAvailable : UIMessageTip.LabUnavailable;
                int flag = b ? 1 : 0;
                var models = this.gridView.SelectedRows.Cast<DataGridViewRow>().Select(d => d.DataBoundItem as QRCodeEntity);
                if (models != null && models.Count() > 0)
                {
                    int num = models.Count();
                    var message = models.FirstOrDefault()?.car_number;
                    if (num > 1)
                    {
                        // The bulk prompt here reuses the delete message text with the row count.
                        message = string.Format(UIMessageTip.ConfirmBulkDelete, num);
                    }
                    if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        var ids = models.Select(d => d.KeyId);
                        // Stored as update_person on every changed row.
                        string user = UserLoginManager.UserName;
                        // Like the delete, a result of 0 counts as failure and the grid is not
                        // reloaded.
                        num = GQRCodeBLL.UpdateQRUsedFlag(ids, flag, user);
                        if (num > 0)
                        {
                            BindData();
                        }
                        else
                        {
                            MessageBox.Show(title+UIMessageTip.OperateFailTip);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The default range is all of today, 00:00:00 to 23:59:59; index 0 of the used-state list
        /// is chosen.
        /// </summary>
        private void Init()
        {
            DateTime now = DateTime.Today;
            this.dtpBegin.Value = now;
            this.dtpEnd.Value = now.AddDays(1).AddSeconds(-1);
            // Index 0 reaches SearchData as UsedState 0, which adds an is_used=0 condition, so the
            // first load lists only unused codes. Index 1 filters on is_used=1, and index 2 adds
            // no is_used condition and lists every row.
            this.cmuUsedState.SelectedIndex = 0;
        }

        private void BindData()
        {
            try
            {
                // BeginTime and EndTime are passed on, but SearchData builds no time condition
                // from them.
                var entity = new QRQueryParam()
                {
                    BeginTime = this.dtpBegin.Value,
                    EndTime = this.dtpEnd.Value,
                    KeyWord = this.tbxCarNumber.Text,
                    UsedState = this.cmuUsedState.SelectedIndex,
                };
                // SearchData wraps KeyWord in % on this object; because a new param is built on
                // every call, the wrapping never piles up. For example, "AB" is sent as "%AB%".
                var list = GQRCodeBLL.SearchData(entity);
                // A null result gives a null DataSource, which empties the grid.
                var dataList = list?.ToBindingCollection();
                // Setting DataSource raises DataSourceChanged and then DataBindingComplete, which
                // set up the columns and then count and colour the rows.
                this.gridView.DataSource = dataList;
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 界面布局
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls go through
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: controls are created, placed and wired with layout suspended, and
        /// layout resumes at the end in the reverse order. The grid is read-only with full-row
        /// selection, which is what the SelectedRows-based menu actions rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTop = new Panel();
            this.tableLayoutQuery = new TableLayoutPanel();
            this.lblTo = new Label();
            this.dtpEnd = new DateTimePicker();
            this.lblTime = new Label();
            this.lblKeyWord = new Label();
            this.dtpBegin = new DateTimePicker();
            this.tbxCarNumber = new TextBox();
            this.btnQuery = new Button();
            this.cmuUsedState = new ComboBox();
            this.lblUsedState = new Label();
            this.flowLayoutTools = new FlowLayoutPanel();
            this.btnImport = new Button();
            this.btnColumnSetting = new Button();
            this.gridView = new DataGridView();
            this.contextMenuGrid = new ContextMenuStrip(this.components);
            this.tsmiSetUsed = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmiSetUnused = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsmiDelete = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.tsslTotal = new ToolStripStatusLabel();
            this.lblTip = new Label();
            this.panelTop.SuspendLayout();
            this.tableLayoutQuery.SuspendLayout();
            this.flowLayoutTools.SuspendLayout();
            ((ISupportInitialize)this.gridView).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.tableLayoutQuery);
            this.panelTop.Controls.Add(this.flowLayoutTools);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(784, 121);
            this.panelTop.TabIndex = 0;
            // 
            // tableLayoutQuery
            // 
            this.tableLayoutQuery.ColumnCount = 6;
            this.tableLayoutQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tableLayoutQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tableLayoutQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 56.17664F));
            this.tableLayoutQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.82336F));
            this.tableLayoutQuery.Controls.Add(this.lblTo, 2, 0);
            this.tableLayoutQuery.Controls.Add(this.dtpEnd, 3, 0);
            this.tableLayoutQuery.Controls.Add(this.lblTime, 0, 0);
            this.tableLayoutQuery.Controls.Add(this.lblKeyWord, 0, 1);
            this.tableLayoutQuery.Controls.Add(this.dtpBegin, 1, 0);
            this.tableLayoutQuery.Controls.Add(this.tbxCarNumber, 1, 1);
            this.tableLayoutQuery.Controls.Add(this.btnQuery, 4, 1);
            this.tableLayoutQuery.Controls.Add(this.cmuUsedState, 3, 1);
            this.tableLayoutQuery.Controls.Add(this.lblUsedState, 2, 1);
            this.tableLayoutQuery.Dock = DockStyle.Fill;
            this.tableLayoutQuery.Location = new Point(0, 39);
            this.tableLayoutQuery.Name = "tableLayoutQuery";
            this.tableLayoutQuery.RowCount = 2;
            this.tableLayoutQuery.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutQuery.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutQuery.Size = new Size(784, 82);
            this.tableLayoutQuery.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = AnchorStyles.None;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(277, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(15, 20);
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = AnchorStyles.Left;
            this.dtpEnd.CustomFormat = Weighing.Comm.DateTimeHelper.FullDateTimeFormatString;
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(313, 8);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(160, 25);
            this.dtpEnd.TabIndex = 3;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = AnchorStyles.Right;
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new Point(12, 10);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(65, 20);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "";
            // 
            // lblKeyWord
            // 
            this.lblKeyWord.Anchor = AnchorStyles.Right;
            this.lblKeyWord.AutoSize = true;
            this.lblKeyWord.Location = new Point(26, 51);
            this.lblKeyWord.Name = "lblKeyWord";
            this.lblKeyWord.Size = new Size(51, 20);
            this.lblKeyWord.TabIndex = 0;
            this.lblKeyWord.Text = "";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Anchor = AnchorStyles.Left;
            this.dtpBegin.CustomFormat = Weighing.Comm.DateTimeHelper.FullDateTimeFormatString;
            this.dtpBegin.Format = DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new Point(83, 8);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new Size(172, 25);
            this.dtpBegin.TabIndex = 1;
            // 
            // tbxCarNumber
            // 
            this.tbxCarNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tbxCarNumber.Location = new Point(83, 49);
            this.tbxCarNumber.Name = "tbxCarNumber";
            this.tbxCarNumber.Size = new Size(174, 25);
            this.tbxCarNumber.TabIndex = 6;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = AnchorStyles.Left;
            this.btnQuery.Location = new Point(493, 44);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(70, 35);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // cmuUsedState
            // 
            this.cmuUsedState.Anchor = AnchorStyles.Left;
            this.cmuUsedState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmuUsedState.FormattingEnabled = true;
            this.cmuUsedState.Items.AddRange(new object[] { "", "", "" });
            this.cmuUsedState.Location = new Point(313, 51);
            this.cmuUsedState.Name = "cmuUsedState";
            this.cmuUsedState.Size = new Size(154, 27);
            this.cmuUsedState.TabIndex = 7;
            // 
            // lblUsedState
            // 
            this.lblUsedState.Anchor = AnchorStyles.Right;
            this.lblUsedState.AutoSize = true;
            this.lblUsedState.Location = new Point(270, 51);
            this.lblUsedState.Name = "lblUsedState";
            this.lblUsedState.Size = new Size(37, 20);
            this.lblUsedState.TabIndex = 8;
            this.lblUsedState.Text = "";
            // 
            // flowLayoutTools
            // 
            this.flowLayoutTools.Controls.Add(this.btnImport);
            this.flowLayoutTools.Controls.Add(this.btnColumnSetting);
            this.flowLayoutTools.Dock = DockStyle.Top;
            this.flowLayoutTools.Location = new Point(0, 0);
            this.flowLayoutTools.Name = "flowLayoutTools";
            this.flowLayoutTools.Size = new Size(784, 39);
            this.flowLayoutTools.TabIndex = 0;
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(3, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(93, 32);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // btnColumnSetting
            // 
            this.btnColumnSetting.Location = new Point(102, 3);
            this.btnColumnSetting.Name = "btnColumnSetting";
            this.btnColumnSetting.Size = new Size(93, 32);
            this.btnColumnSetting.TabIndex = 2;
            this.btnColumnSetting.Text = "";
            this.btnColumnSetting.UseVisualStyleBackColor = true;
            this.btnColumnSetting.Click += new EventHandler(this.btnColumnSetting_Click);
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.ContextMenuStrip = this.contextMenuGrid;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Location = new Point(0, 121);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowTemplate.Height = 23;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new Size(784, 418);
            this.gridView.TabIndex = 1;
            this.gridView.DataSourceChanged += new EventHandler(this.GridView_DataSourceChanged);
            this.gridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.GridView_DataBindingComplete);
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new ToolStripItem[] {
                this.tsmiSetUsed,
                this.toolStripSeparator1,
                this.tsmiSetUnused,
                this.toolStripSeparator2,
                this.tsmiDelete});
            this.contextMenuGrid.Name = "contextMenuGrid";
            this.contextMenuGrid.Size = new Size(149, 82);
            // 
            // tsmiSetUsed
            // 
            this.tsmiSetUsed.Name = "tsmiSetUsed";
            this.tsmiSetUsed.Size = new Size(148, 22);
            this.tsmiSetUsed.Text = UIMessageTip.LabAvailable;
            this.tsmiSetUsed.Click += new EventHandler(this.ContextMenuStrip_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(145, 6);
            // 
            // tsmiSetUnused
            // 
            this.tsmiSetUnused.Name = "tsmiSetUnused";
            this.tsmiSetUnused.Size = new Size(148, 22);
            this.tsmiSetUnused.Text = UIMessageTip.LabUnavailable;
            this.tsmiSetUnused.Click += new EventHandler(this.ContextMenuStrip_Click1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(145, 6);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new Size(148, 22);
            this.tsmiDelete.Text = "";
            this.tsmiDelete.Click += new EventHandler(this.contextMenuStrip_Click2);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.tsslTotal });
            this.statusStrip.Location = new Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(784, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip";
            // 
            // tsslTotal
            // 
            this.tsslTotal.Name = "tsslTotal";
            this.tsslTotal.Size = new Size(32, 17);
            this.tsslTotal.Text = "";
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new Point(362, 225);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(50, 20);
            this.lblTip.TabIndex = 3;
            this.lblTip.Text = "lblTip";
            // 
            // FrmQRCodeList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelTop);
            this.Font = new Font(FontFamily.GenericSansSerif, 10F);
            this.Name = "FrmQRCodeList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEventHandler);
            this.Load += new EventHandler(this.FrmPrintTemplate_Load);
            this.Shown += new EventHandler(this.FrmPrintTemplate_Shown);
            this.panelTop.ResumeLayout(false);
            this.tableLayoutQuery.ResumeLayout(false);
            this.tableLayoutQuery.PerformLayout();
            this.flowLayoutTools.ResumeLayout(false);
            ((ISupportInitialize)this.gridView).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
