/*
 * Shows member records in a read-only grid. The constructor fetches the first page from
 * Bus_VipBLL, and the search button fetches page one again, optionally filtered by a keyword. Both
 * paths pass the returned Bus_Vip list through ToTable and bind a copy of the table, kept in
 * rowData, to the grid. The add button opens VipForm as a modal dialog on a new record that has a
 * fresh GUID id.
 */
using FreeSql.Internal.Model;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Weighing.Backend
{
    public partial class frmVipList : SydaDor.Plugin.PluginForm
    {
        // 缓存的数据源
        private DataTable rowData;
        /// <summary>
        /// Header text and field names for the grid. The widths set below address columns 0 to 5 by
        /// index, so they rely on these six entries and their order.
        /// </summary>
        private List<ColumnModel> columns;

        public frmVipList()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the grid, text box and pager that are
            // created there.
            InitControl();
        }

        private void InitControl()
        {
            dataGrid.ReadOnly = true;
            // Keeps the grid to the six columns added below rather than every column ToTable
            // produces.
            dataGrid.AutoGenerateColumns = false;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            var word = txtKeyword.Text.Trim();
            Pagination pagination = new Pagination();
            pagination.page = 1;
            pagination.rows = 50;

            // The result is cast directly, so a return value of any other type throws
            // InvalidCastException here.
            var list = (List<Bus_Vip>)Bus_VipBLL.Instance.GetPageList(pagination);
            
            page.TotalCount = list.Count;
            page.PageSize = 20;
            columns = new List<ColumnModel>();
            columns.Add(new ColumnModel { ExcelColumn = "F_Id", Column = "会员标识", DataType = typeof(string) });
            columns.Add(new ColumnModel { ExcelColumn = "F_VipCode", Column = "会员编号", DataType = typeof(string) });
            columns.Add(new ColumnModel { ExcelColumn = "F_Name", Column = "会员姓名", DataType = typeof(string) });
            columns.Add(new ColumnModel { ExcelColumn = "F_Sex", Column = "性别", DataType = typeof(string) });
            columns.Add(new ColumnModel { ExcelColumn = "F_Group", Column = "角色", DataType = typeof(string) });
            columns.Add(new ColumnModel { ExcelColumn = "F_Age", Column = "年龄", DataType = typeof(string) });
            foreach (ColumnModel column in columns)
            {
                dataGrid.AddColumn(column.ExcelColumn, column.Column, 50, DataGridViewContentAlignment.MiddleCenter, true);
            }
            //设置列宽
            var width = 100;
            dataGrid.Columns[0].Width = width;
            dataGrid.Columns[1].Width = width;
            dataGrid.Columns[2].Width = width;
            dataGrid.Columns[3].Width = width;
            dataGrid.Columns[4].Width = width;
            dataGrid.Columns[5].Width = width;
            DataTable dt = ToTable(list);
            // The grid is bound to a copy, so rowData does not share rows with the table ToTable
            // returned.
            rowData = dt.Copy();
            dataGrid.DataSource = rowData;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search always starts again at page 1 with 50 rows, whatever page the pager shows.
            var pagination = new Pagination();
            pagination.page = 1;
            pagination.rows = 50; ;
            loadData(pagination);
        }

        /// <summary>The page's members as a table, one column per plain property of Bus_Vip.</summary>
        private static DataTable ToTable(List<Bus_Vip> list)
        {
            var table = new DataTable();
            // Keeps string properties and value-type properties, which include enums and
            // Nullable<T>. IntPtr and every other reference-type property are left out.
            var props = typeof(Bus_Vip).GetProperties().Where(p => p.PropertyType == typeof(string) || (p.PropertyType.IsValueType && p.PropertyType != typeof(IntPtr))).ToList();
            foreach (var p in props)
            {
                // A DataTable column cannot be Nullable<T>, so an int? property becomes an Int32
                // column.
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (var item in list)
            {
                // Values follow the order of props, so each one lands in its matching column; a
                // null becomes DBNull. An empty list gives a table with columns but no rows.
                table.Rows.Add(props.Select(p => p.GetValue(item) ?? DBNull.Value).ToArray());
            }
            return table;
        }

        private void loadData(Pagination pagination)
        {
            var word = txtKeyword.Text.Trim();
            // An empty or all-space keyword leaves filterInfo unset, so the page is fetched
            // without a filter.
            if (!string.IsNullOrEmpty(word))
            {
                // The Or logic means a record matches when either its name or its car number
                // contains the keyword.
                pagination.filterInfo = new DynamicFilterInfo
                {
                    Logic = DynamicFilterLogic.Or,
                    Filters = new List<DynamicFilterInfo>
                    {
                        new DynamicFilterInfo { Field = nameof(Bus_Vip.F_Name), Operator = DynamicFilterOperator.Contains, Value = word },
                        new DynamicFilterInfo { Field = nameof(Bus_Vip.F_CarNumber), Operator = DynamicFilterOperator.Contains, Value = word }
                    }
                };
            }
            var list = (List<Bus_Vip>)Bus_VipBLL.Instance.GetPageList(pagination);
            DataTable dt = ToTable(list);
            rowData = dt.Copy();
            dataGrid.DataSource = rowData;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var bus_vip = new Bus_Vip
            {
                F_Id = Guid.NewGuid().ToString(),
                F_Name = string.Empty,
            };
            // The using block disposes the dialog once ShowDialog returns.
            using (VipForm form = new VipForm(bus_vip))
            {
                form.ShowDialog(this);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

        }
    }
}
