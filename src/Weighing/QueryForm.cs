/*
 * Shows weighing records in a read-only grid, one page at a time, filtered by a date range, a
 * keyword and the status named by the selected tab. InitControl runs the opening query with the
 * "all" status and builds the shared columns list. After that, every reload goes through loadData,
 * whether it comes from search, a tab switch or the pager; each caller builds a Pagination, and
 * loadData replaces rowData and rebinds the grid. The row actions read the 车号 cell of the selected
 * current row, and printing also reads the 称重时间 cell, then pass them to another form or a database
 * lookup.
 */
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// Query screen for weighing records. The pager, the status tabs and the search button all
    /// reload through the same query. Export, print, photos, video and edit all act on the row
    /// currently shown in the grid.
    /// </summary>
    public class QueryForm : SydaDor.Plugin.PluginForm
    {
        /// <summary>
        /// Replaced, not merged, on every load with a copy of the returned table. The grid binds to
        /// it and export reads it, so both follow the most recent query.
        /// </summary>
        private System.Data.DataTable rowData;//数据源 
        /// <summary>
        /// Filled once in InitControl and not changed afterwards. Each entry supplies both names
        /// given to one grid column and the settings for one spreadsheet column.
        /// </summary>
        private List<ColumnModel> columns;

        /// <summary>
        /// Container for the form's components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UIDataGridView dataGrid;
        private Sunny.UI.UIPagination page;
        private Sunny.UI.UIDatetimePicker beginDate;
        private Sunny.UI.UIDatetimePicker endDate;
        private Sunny.UI.UITextBox txtKeyWord;
        private Sunny.UI.UIButton btnSearch;
        private Sunny.UI.UIButton btnPrint;
        private Sunny.UI.UIButton btnPic;
        private Sunny.UI.UIButton btnExport;
        private System.Windows.Forms.VScrollBar scrollBar;
        private Sunny.UI.UITabControl tab;
        private System.Windows.Forms.TabPage all;
        private System.Windows.Forms.TabPage completed;
        private System.Windows.Forms.TabPage undone;
        private System.Windows.Forms.TabPage recheck;
        private System.Windows.Forms.TabPage paying;
        private System.Windows.Forms.TabPage obsolete;
        private Sunny.UI.UIButton btnModify;
        private Sunny.UI.UIButton btnVideo;

        /// <summary>
        /// InitializeComponent has to run first because InitControl writes to the controls it
        /// creates. InitControl then queries the database at once, so the form shows data as soon
        /// as it is built.
        /// </summary>
        public QueryForm()
        {
            InitializeComponent();
            InitControl();
            PrintHelper.Instance.PrintFinished += Instance_PrintFinished;
        }

        private void Instance_PrintFinished(object sender, SydaDor.Common.MessageArgs e)
        {
        }

        /// <summary>
        /// The steps depend on their order. Grid settings and dates come first, and the query
        /// result supplies the pager total. The columns must exist before the widths are set by
        /// index, and binding comes last so the data fills the defined columns.
        /// </summary>
        private void InitControl()
        {
            dataGrid.ReadOnly = true;
            // With generation off, only the columns added from the list appear, even if the query
            // returns more fields.
            dataGrid.AutoGenerateColumns = false;
            // Whole-row selection lets any clicked cell mark its row as Selected, which the
            // row-action buttons check before acting.
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The opening range covers the last 240 hours, i.e. ten days back from now.
            DateTime begin = DateTime.Now.AddHours(-240);
            var end = DateTime.Now;
            // No text is set for this box in InitializeComponent, so the opening query normally
            // runs with an empty keyword.
            var keyword = txtKeyWord.Text.Trim();
            // These assignments replace the fixed dates set in InitializeComponent, so the pickers
            // match the range used by the opening query.
            beginDate.Value = begin;
            endDate.Value = end;

            // This local shadows the pager field, which is why the pager is reached as this.page
            // below.
            var page = new Pagination() { page = 1, rows = 50 };
            // The scroll value is used directly as the first displayed row index, so a range of 0
            // to 50 matches a 50-row page.
            scrollBar.Maximum = page.rows;
            var data = weight_informationBLL.Instance.GetTable(page, begin.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"),
                keyword, "all");
            // The pager's total comes only from this first query, using the "all" filter and the
            // opening date range.
            this.page.TotalCount = data.records;
            // From here on, searches, tab switches and pager moves request pages of this size,
            // while the opening query asked for 50 rows.
            this.page.PageSize = 20;

            // This one list drives both the grid columns and the spreadsheet export, so both share
            // the same column order.
            columns = new List<ColumnModel>() {
                new ColumnModel() { ExcelColumn="weight_time",Column="称重时间",DataType =typeof(DateTime) },
                new ColumnModel() { ExcelColumn="cph",Column="车号",DataType =typeof(string) },
                new ColumnModel() { ExcelColumn="goods_names",Column="货物名称",DataType =typeof(string) },
                new ColumnModel() { ExcelColumn="sd_value",Column="毛重",DataType =typeof(decimal) },
                new ColumnModel() { ExcelColumn="pd_value",Column="皮重",DataType =typeof(decimal) },
                new ColumnModel() { ExcelColumn="jz_value",Column="净重",DataType =typeof(decimal) },
                new ColumnModel() { ExcelColumn="consignor",Column="发货单位",DataType =typeof(string) },
                new ColumnModel() { ExcelColumn="rev_company",Column="收货单位",DataType =typeof(string) },
                 new ColumnModel() { ExcelColumn="sd_company",Column="过皮司机",DataType =typeof(string) },
                 new ColumnModel() { ExcelColumn="pd_company",Column="过毛司机",DataType =typeof(string) },
                new ColumnModel() { ExcelColumn="tare",Column="金额",DataType =typeof(decimal) }
            };

            foreach (var item in columns)
            {
                // The width of 50 is only a starting value; the explicit widths below replace it
                // for all eleven columns.
                dataGrid.AddColumn(item.ExcelColumn, item.Column, 50, DataGridViewContentAlignment.MiddleCenter);
            }

            // Widths are set by position and follow the order of the list above. Reordering that
            // list shifts these widths.
            dataGrid.Columns[0].Width = 180;
            dataGrid.Columns[1].Width = 130;
            // One shared width for columns 3 to 10: the three weights, the four company and driver
            // columns, and the amount.
            int Width = 90;
            dataGrid.Columns[2].Width = 110;
            dataGrid.Columns[3].Width = Width;
            dataGrid.Columns[4].Width = Width;
            dataGrid.Columns[5].Width = Width;
            dataGrid.Columns[6].Width = Width;
            dataGrid.Columns[7].Width = Width;
            dataGrid.Columns[8].Width = Width;
            dataGrid.Columns[9].Width = Width;
            dataGrid.Columns[10].Width = Width;

            // Copy gives the form its own table with the same structure and rows, separate from
            // the one held in data.items.
            var dt = data.items as System.Data.DataTable;
            // Export reads rowData, so it writes only the page currently loaded, not the whole
            // date range.
            rowData = dt.Copy();
            dataGrid.DataSource = rowData;
        }

        /// <summary>
        /// Takes the page size from the pager, so a search asks for as many rows as the pager shows
        /// per page.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always restarts at page 1.
            Pagination page = new Pagination() { page = 1, rows = this.page.PageSize };//从第一页开始
            loadData(page);
        }

        /// <summary>
        /// Reads the pickers, the keyword box and the selected tab at call time, so callers choose
        /// only the page number and size. The result replaces both the pager total and the bound
        /// table.
        /// </summary>
        private void loadData(Pagination pagination)
        {
            DateTime begin = beginDate.Value;
            var end = endDate.Value;
            var keyword = txtKeyWord.Text.Trim();
            // The selected tab page's Name ("all", "recheck", "completed", and so on) is passed as
            // the status filter. Renaming a tab page changes the query.
            var tabtype = tab.SelectedTab.Name;

            // Both dates are sent as strings with second precision.
            var data = weight_informationBLL.Instance.GetTable(pagination, begin.ToString("yyyy-MM-dd HH:mm:ss"), end.ToString("yyyy-MM-dd HH:mm:ss"),
                keyword, tabtype);
            // Unlike the opening query, this total is recomputed on every load with the active tab
            // filter, dates and keyword.
            this.page.TotalCount = data.records;
            var dt = data.items as System.Data.DataTable;
            rowData = dt.Copy();
            dataGrid.DataSource = rowData;
        }

        /// <summary>
        /// Prints the second copy of the selected record after a yes/no confirmation. Answering no
        /// does nothing and shows no message.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // CurrentRow can be set while no row is selected, so both conditions are required.
            if (dataGrid.CurrentRow != null && dataGrid.CurrentRow.Selected)
            {
                if (MessageBox.Show("是否打印第二联?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Cells[1] is the 车号 column and Cells[0] the 称重时间 column; together they
                    // pick the selected record.
                    var id = dataGrid.CurrentRow.Cells[1].Value.ToString();
                    // The weight time is passed as the raw cell object rather than as text, so the
                    // parameter carries whatever type the bound column holds.
                    var weightTime = dataGrid.CurrentRow.Cells[0].Value;
                    // The lookup is parameterised on plate and weight time. If several records
                    // share both values, all of them go into the printed table.
                    var dt = weight_informationBLL.Instance.Select
                        .WithSql("select * from weight_information where cph=@cph and weight_time=@weight_time", new { cph = id, weight_time = weightTime }).ToDataTable("weight_information");

                    //打印第二联
                    PrintHelper.Instance.Print(dt, string.Empty, SydaDor.BLL.OptionsHelper.Options.SecondPrintTemplet);
                }
            }
            else
            {
                MessageHelper.MsgError("请选择要打印第二联的单据！");
            }
        }

        /// <summary>
        /// Raised by the pager. The requested page index becomes the Pagination page, and loadData
        /// reads the current dates, keyword and tab again.
        /// </summary>
        private void PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // count is the pager's page size, not the total record count.
            Pagination page = new Pagination() { page = pageIndex, rows = count };
            loadData(page);
        }

        /// <summary>
        /// Writes the currently loaded page to an Excel file the user chooses, using the shared
        /// column list for the sheet layout and a fixed title.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                var path = string.Empty;
                SaveFileDialog file = new SaveFileDialog();
                file.DefaultExt = "xlsx";
                file.Filter = "Excel工作簿|*.xlsx|Excel 97-2003 工作簿|*.xls";
                // The dialog result is not checked. Cancelling leaves FileName empty, and the dot
                // test below returns early. DefaultExt adds "xlsx" when the user types no
                // extension.
                file.ShowDialog();

                path = file.FileName;
                // Example: "D:\out.xlsx" contains a dot, so the export goes ahead; an empty name
                // gives -1 and returns without any message.
                if (path.IndexOf(".") < 0)
                {
                    return;
                }

                ExcelConfig excelConfig = new ExcelConfig();
                excelConfig.Title = "称重数据";
                excelConfig.TitleFont = "微软雅黑";
                excelConfig.TitlePoint = 15;
                excelConfig.FileName = path;
                excelConfig.IsAllSizeColumn = true;
                excelConfig.ColumnModels = columns;

                // Any failure while the file is being written reaches the catch below.
                rowData.ToExcel(excelConfig);
                MessageHelper.Msg("导出成功！");
            }
            catch (Exception ex)
            {
                MessageHelper.MsgError("导出异常！");
                LogHelper.Error("QueryForm btnExport_Click error", ex);
                // After the user sees the message and the error is logged, the exception still
                // propagates to the click caller.
                throw;
            }
        }

        /// <summary>
        /// Drives the grid from the separate scroll bar. For vertical scrolls, the bar's value is
        /// taken as a row index, not a pixel offset.
        /// </summary>
        private void scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Example: dragging the bar to 12 makes row 12 the first row shown, provided the
                // loaded page has that many rows.
                var value = e.NewValue;
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    // FirstDisplayedScrollingRowIndex throws for an index past the loaded rows.
                    // The catch below drops those scrolls.
                    dataGrid.FirstDisplayedScrollingRowIndex = value;
                }
                else if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    dataGrid.HorizontalScrollingOffset = value;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the photo viewer modally for the selected row; the using block disposes the viewer
        /// once it closes.
        /// </summary>
        private void btnPic_Click(object sender, EventArgs e)
        {
            if (dataGrid.CurrentRow != null && dataGrid.CurrentRow.Selected)
            {
                // The photo form receives the plate number from the 车号 column.
                using (ImageViewerForm aForm = new ImageViewerForm(new[] { OptionsHelper.Options.PicturePath, string.Empty, dataGrid.CurrentRow.Cells[1].Value.ToString() }))
                {
                    aForm.Text = btnPic.Text;
                    aForm.ShowDialog(this);
                }
            }
            else
            {
                MessageHelper.MsgError("请选择");
            }
        }

        /// <summary>
        /// Switching tabs reloads page 1 using the new tab's filter and the current dates and
        /// keyword.
        /// </summary>
        private void SelectedChanged(object sender, EventArgs e)
        {
            // Takes the page size from the pager, so a tab switch returns to page 1 with pages the
            // same size as a search's.
            Pagination page = new Pagination() { page = 1, rows = this.page.PageSize };
            loadData(page);
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            OpenModifyForm();
        }

        /// <summary>
        /// Shared by the modify button and a double-click, and only the plate number goes to
        /// ModifyForm. The grid is not reloaded after the dialog closes, so edits appear only after
        /// the next search, tab switch or page change.
        /// </summary>
        private void OpenModifyForm()
        {
            if (dataGrid.CurrentRow != null && dataGrid.CurrentRow.Selected)
            {
                using (ModifyForm aForm = new ModifyForm(dataGrid.CurrentRow.Cells[1].Value.ToString()))
                {
                    aForm.Text = btnModify.Text;
                    aForm.ShowDialog(this);
                }
            }
            else
            {
                MessageHelper.MsgError("请选择要修改的数据!");
            }
        }

        /// <summary>
        /// A double-click goes through the same selection check as the modify button.
        /// </summary>
        private void CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenModifyForm();
        }

        /// <summary>
        /// Opens the video form modally for the selected row's plate number, after the same
        /// selection check the other row actions use.
        /// </summary>
        private void btnVideo_Click(object sender, EventArgs e)
        {
            if (dataGrid.CurrentRow != null && dataGrid.CurrentRow.Selected)
            {
                using (VideoForm aForm = new VideoForm(dataGrid.CurrentRow.Cells[1].Value.ToString()))
                {
                    aForm.Text = btnPic.Text;
                    aForm.ShowDialog(this);
                }
            }
            else
            {
                MessageHelper.MsgError("请选择");
            }
        }

        /// <summary>
        /// Releases the component container first, then lets the base form dispose.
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
        /// Builds, styles and lays out the controls and wires the events this class handles. These
        /// are the search, print, export, photo, modify and video clicks, the grid double-click,
        /// the pager change, the scroll bar and the tab switch. Each tab page's Name set here is
        /// the status filter that loadData sends.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid = new Sunny.UI.UIDataGridView();
            this.page = new Sunny.UI.UIPagination();
            this.beginDate = new Sunny.UI.UIDatetimePicker();
            this.endDate = new Sunny.UI.UIDatetimePicker();
            this.txtKeyWord = new Sunny.UI.UITextBox();
            this.btnSearch = new Sunny.UI.UIButton();
            this.btnPrint = new Sunny.UI.UIButton();
            this.btnPic = new Sunny.UI.UIButton();
            this.btnExport = new Sunny.UI.UIButton();
            this.scrollBar = new System.Windows.Forms.VScrollBar();
            this.tab = new Sunny.UI.UITabControl();
            this.all = new System.Windows.Forms.TabPage();
            this.recheck = new System.Windows.Forms.TabPage();
            this.completed = new System.Windows.Forms.TabPage();
            this.undone = new System.Windows.Forms.TabPage();
            this.paying = new System.Windows.Forms.TabPage();
            this.obsolete = new System.Windows.Forms.TabPage();
            this.btnModify = new Sunny.UI.UIButton();
            this.btnVideo = new Sunny.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.dataGrid.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGrid.BackgroundColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.dataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 12F);
            headerStyle.ForeColor = System.Drawing.Color.White;
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGrid.ColumnHeadersHeight = 30;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 12F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid.DefaultCellStyle = cellStyle;
            this.dataGrid.EnableHeadersVisualStyles = false;
            this.dataGrid.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dataGrid.GridColor = System.Drawing.Color.FromArgb(104, 173, 255);
            this.dataGrid.Location = new System.Drawing.Point(12, 100);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 12F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
            rowsStyle.BackColor = System.Drawing.Color.White;
            rowsStyle.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            rowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.dataGrid.RowsDefaultCellStyle = rowsStyle;
            this.dataGrid.RowTemplate.Height = 40;
            this.dataGrid.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dataGrid.SelectedIndex = -1;
            this.dataGrid.Size = new System.Drawing.Size(951, 867);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellDoubleClick);
            // 
            // page
            // 
            this.page.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.page.Location = new System.Drawing.Point(11, 975);
            this.page.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.page.MinimumSize = new System.Drawing.Size(1, 1);
            this.page.Name = "page";
            this.page.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.page.ShowText = false;
            this.page.Size = new System.Drawing.Size(997, 35);
            this.page.TabIndex = 1;
            this.page.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.page.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.page.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.PageChanged);
            // 
            // beginDate
            // 
            this.beginDate.FillColor = System.Drawing.Color.White;
            this.beginDate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.beginDate.Location = new System.Drawing.Point(11, 14);
            this.beginDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.beginDate.MaxLength = 19;
            this.beginDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.beginDate.Name = "beginDate";
            this.beginDate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.beginDate.Size = new System.Drawing.Size(200, 35);
            this.beginDate.SymbolDropDown = 61555;
            this.beginDate.SymbolNormal = 61555;
            this.beginDate.TabIndex = 2;
            this.beginDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.beginDate.Value = new System.DateTime(2021, 8, 25, 9, 13, 25, 965);
            this.beginDate.Watermark = string.Empty;
            this.beginDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // endDate
            // 
            this.endDate.FillColor = System.Drawing.Color.White;
            this.endDate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.endDate.Location = new System.Drawing.Point(228, 14);
            this.endDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.endDate.MaxLength = 19;
            this.endDate.MinimumSize = new System.Drawing.Size(63, 0);
            this.endDate.Name = "endDate";
            this.endDate.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.endDate.Size = new System.Drawing.Size(200, 35);
            this.endDate.SymbolDropDown = 61555;
            this.endDate.SymbolNormal = 61555;
            this.endDate.TabIndex = 2;
            this.endDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.endDate.Value = new System.DateTime(2021, 8, 25, 9, 13, 25, 965);
            this.endDate.Watermark = string.Empty;
            this.endDate.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtKeyWord.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtKeyWord.Location = new System.Drawing.Point(436, 14);
            this.txtKeyWord.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtKeyWord.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.ShowText = false;
            this.txtKeyWord.Size = new System.Drawing.Size(184, 35);
            this.txtKeyWord.TabIndex = 3;
            this.txtKeyWord.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtKeyWord.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSearch.Location = new System.Drawing.Point(629, 14);
            this.btnSearch.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(84, 35);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnPrint.Location = new System.Drawing.Point(829, 14);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(84, 35);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPic
            // 
            this.btnPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPic.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnPic.Location = new System.Drawing.Point(775, 55);
            this.btnPic.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPic.Name = "btnPic";
            this.btnPic.Size = new System.Drawing.Size(84, 35);
            this.btnPic.TabIndex = 4;
            this.btnPic.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPic.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPic.Click += new System.EventHandler(this.btnPic_Click);
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnExport.Location = new System.Drawing.Point(729, 14);
            this.btnExport.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(84, 35);
            this.btnExport.TabIndex = 4;
            this.btnExport.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // scrollBar
            // 
            this.scrollBar.Location = new System.Drawing.Point(966, 100);
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.Size = new System.Drawing.Size(47, 910);
            this.scrollBar.TabIndex = 5;
            this.scrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBar_Scroll);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.all);
            this.tab.Controls.Add(this.recheck);
            this.tab.Controls.Add(this.completed);
            this.tab.Controls.Add(this.undone);
            this.tab.Controls.Add(this.paying);
            this.tab.Controls.Add(this.obsolete);
            this.tab.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tab.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tab.Frame = null;
            this.tab.ItemSize = new System.Drawing.Size(120, 40);
            this.tab.Location = new System.Drawing.Point(12, 55);
            this.tab.MainPage = string.Empty;
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(748, 40);
            this.tab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tab.StyleCustomMode = true;
            this.tab.TabIndex = 7;
            this.tab.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tab.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.tab.SelectedIndexChanged += new System.EventHandler(this.SelectedChanged);
            // 
            // all
            // 
            this.all.Location = new System.Drawing.Point(0, 40);
            this.all.Name = "all";
            this.all.Size = new System.Drawing.Size(748, 0);
            this.all.TabIndex = 1;
            this.all.UseVisualStyleBackColor = true;
            // 
            // recheck
            // 
            this.recheck.Location = new System.Drawing.Point(0, 40);
            this.recheck.Name = "recheck";
            this.recheck.Size = new System.Drawing.Size(200, 60);
            this.recheck.TabIndex = 4;
            this.recheck.UseVisualStyleBackColor = true;
            // 
            // completed
            // 
            this.completed.Location = new System.Drawing.Point(0, 40);
            this.completed.Name = "completed";
            this.completed.Size = new System.Drawing.Size(200, 60);
            this.completed.TabIndex = 2;
            this.completed.UseVisualStyleBackColor = true;
            // 
            // undone
            // 
            this.undone.Location = new System.Drawing.Point(0, 40);
            this.undone.Name = "undone";
            this.undone.Size = new System.Drawing.Size(200, 60);
            this.undone.TabIndex = 3;
            this.undone.UseVisualStyleBackColor = true;
            // 
            // paying
            // 
            this.paying.Location = new System.Drawing.Point(0, 40);
            this.paying.Name = "paying";
            this.paying.Size = new System.Drawing.Size(200, 60);
            this.paying.TabIndex = 5;
            this.paying.UseVisualStyleBackColor = true;
            // 
            // obsolete
            // 
            this.obsolete.Location = new System.Drawing.Point(0, 40);
            this.obsolete.Name = "obsolete";
            this.obsolete.Size = new System.Drawing.Size(200, 60);
            this.obsolete.TabIndex = 6;
            this.obsolete.UseVisualStyleBackColor = true;
            // 
            // btnModify
            // 
            this.btnModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnModify.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnModify.Location = new System.Drawing.Point(929, 14);
            this.btnModify.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(84, 35);
            this.btnModify.TabIndex = 4;
            this.btnModify.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnModify.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnVideo
            // 
            this.btnVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVideo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnVideo.Location = new System.Drawing.Point(879, 55);
            this.btnVideo.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.Size = new System.Drawing.Size(84, 35);
            this.btnVideo.TabIndex = 4;
            this.btnVideo.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVideo.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnVideo.Click += new System.EventHandler(this.btnVideo_Click);
            // 
            // QueryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 1024);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.scrollBar);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnVideo);
            this.Controls.Add(this.btnPic);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtKeyWord);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.beginDate);
            this.Controls.Add(this.page);
            this.Controls.Add(this.dataGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.tab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
