/*
 * Lets the user search MES orders and pick one that is still enabled. The constructor lays out the
 * grid, fills the status and expiry combos, sets the date range and presets the car number; the
 * Shown handler then queues SearchData. SearchData turns the filter controls into a query and
 * binds the result to the grid, which fires lstDataSourceChanged to apply column settings and the
 * row count, then OnDataBindingComplete to colour rows. Selecting re-reads the order by id and
 * closes with OK only if it is still enabled, exposing it through SelectedOrder; the menu items
 * can also toggle status and re-search, or open views in the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Customize.dalrira;

namespace Customize.BraneRen
{
    public partial class FrmOrderSelector : Form
    {
        public FrmOrderSelector(string carNum)
        {
            InitializeComponent();

            this.EscapeToQuit();
            this.ConfigSizeByIni();
            SkinHelper.Instance.SetSubSkin(this);

            // ControlInit runs before FormInit so the grid is configured before anything can bind
            // to it; the constructor itself runs no query, which waits for the Shown handler.
            ControlInit();

            FormInit();
            this.CarNumber = carNum;
        }

        private MesOrderBLL BLL
        {
            get
            {
                return MesOrderBLL.Instance;
            }
        }

        private MultiLanguage lang
        {
            get
            {
                return MultiLanguage.Instance;
            }
        }

        private XinNengYuan xinNengYuan
        {
            get
            {
                return XinNengYuan.Instance;
            }
        }


        
        /// <summary>
        /// Stays null unless tsSelect_Click accepts a row, so callers read SelectedOrder only after
        /// the dialog returns DialogResult.OK.
        /// </summary>
        private MesOrderEntity mSelectedOrder = null;
        public MesOrderEntity SelectedOrder
        {
            get
            {
                return mSelectedOrder;
            }
        }
        private void SetSelectedOrder(MesOrderEntity value)
        {
            mSelectedOrder = value;
        }



        #region public method ==========================================
        public string CarNumber
        {
            set
            {
                txtCarNumberQuery.Text = value;
            }
        }

        /// <summary>
        /// The value must be one of the combo keys set in FormInit: -1 for all, 0 for enabled, 1
        /// for disabled.
        /// </summary>
        public int OrderStatus
        {
            set
            {
                cboUsed.SelectedValue = value;
            }
        }

        /// <summary>
        /// 根据车辆号查询当前订单信息
        /// </summary>
        /// <param name="carNum">车辆号</param>
        public void QueryDataForWeighing(string carNum)
        {
            // Only resets filters: car number from the argument, other text filters cleared, dates
            // back to the default range; it runs no query, so the grid keeps its rows until
            // SearchData is called.
            try
            {
                CarNumber = carNum;
                txtOrderQuery.Clear();
                txtSupplierQuery.Clear();
                txgReceiveUnitQuery.Clear();
                txtMaterialQuery.Clear();

                ResetDatetimeRange();
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }
        #endregion

        #region eventHandler ===========================================
        private void FrmCgddSelector_Load(object sender, EventArgs e)
        {

        }

        private void FrmCgddSelector_Shown(object sender, EventArgs e)
        {
            // BeginInvoke queues SearchData on the message loop, so it runs after the Shown
            // handler returns rather than inside it.
            this.BeginInvoke(new Action(SearchData));
        }

        private void FrmOrderSelector_Activated(object sender, EventArgs e)
        {
        }

        private void FrmCgddSelector_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void lstDataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                //设置显示列
                DataGridView lst = lstOrder;

                int columnsCount = lst.Columns.Count;

                // Options are sorted by OrderInList and renumbered as i % columnsCount so every
                // DisplayIndex stays inside the grid's column range; with 10 columns, the 11th and
                // 12th options get 0 and 1.
                List<FieldOptionEntity> fieldOptions = FieldOptionBLL.Instance.GetOptions(BLL.TableName)
                                             .OrderBy(i => i.OrderInList).ToList();
                for (int i = 0; i < fieldOptions.Count(); i++)
                {
                    fieldOptions[i].OrderInList = i % columnsCount;
                }

                // These column names get the general numeric format "G" instead of the grid
                // default.
                string[] decimalCols = new[] { "net_weight", "netWeight", "tare_weight" };
                foreach (DataGridViewColumn column in lst.Columns)
                {
                    // Headers come from translations keyed by table name plus column name, so the
                    // bound property name is the key.
                    column.HeaderText = lang.TransWithPrefix(BLL.TableName, column.Name, null);
                    var fieldOption = fieldOptions.FirstOrDefault(f => f.FieldName == column.Name);

                    // Columns with no field option keep their default visibility and position.
                    if (fieldOption != null)
                    {
                        column.Visible = fieldOption.IsShowInList;
                        column.DisplayIndex = fieldOption.OrderInList;
                    }
                    if (decimalCols.Contains(column.Name))
                    {
                        column.DefaultCellStyle.Format = "G";
                    }
                }
                // The count reflects the rows of the new data source, shown in the status bar.
                var len = lstOrder.Rows?.Count ?? 0;
                lblResult.Text = string.Format("抄单查询到{0}条记录", len);
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                DataGridView lst = lstOrder;
                MesOrderEntity order;
                DateTime now = DateTime.Now;
                foreach (DataGridViewRow row in lst.Rows)
                {
                    order = row.DataBoundItem as MesOrderEntity;
                    // Rows with data_status 1, the disabled value in the status combo, or with an
                    // expiry before the current time turn red; errors here go only to the console,
                    // not to the user.
                    if (order?.data_status == 1 || order.expired_time < now)
                    {
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void lstOrder_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var row = lstOrder.CurrentRow;
            if (row != null)
            {
                // Opens a detail view of the current row, passing its order id, or null when the
                // row is not bound to an order.
                Weighing.Comm.FrmViewDetail.Show(row, (row.DataBoundItem as MesOrderEntity)?.id);
            }

        }

        /// <summary>
        /// 选择
        /// </summary>
        private void tsSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Button, menu item and selection all use CurrentRow, which FullRowSelect keeps on
                // the highlighted row.
                var selectRow = lstOrder.CurrentRow?.DataBoundItem as MesOrderEntity;
                if (selectRow != null)
                {
                    var usable = selectRow.data_status == 0;
                    if (usable)
                    {
                        // Status is checked twice: first on the grid's copy from the last search,
                        // then on the order re-read by id, so a row disabled since the search is
                        // refused and the freshly loaded entity is what gets returned.
                        selectRow = BLL.GetOrderById(selectRow.id);
                        usable = selectRow.data_status == 0;
                    }
                    if (usable)
                    {
                        SetSelectedOrder(selectRow);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        TipHelper.ShowError("抄单已作废");
                    }
                }
                else
                {
                    TipHelper.ShowError("无法识别该抄单");
                }
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void BtnQuery_Click(object sender, EventArgs e)
        {
            SearchData();
        }

        /// <summary>
        /// 标记为启用
        /// </summary>
        private void tsUsedClick(object sender, EventArgs e)
        {
            SetUsed(true);
        }

        /// <summary>
        /// 标记为停用
        /// </summary>
        private void tsUnusedClick(object sender, EventArgs e)
        {
            SetUsed(false);
        }

        /// <summary>
        /// 查看称重
        /// </summary>
        private void tsWeighList_Click(object sender, EventArgs e)
        {
            // The weigh list is filtered by document number plus line number; with docNumber "A1"
            // and line "3" the value becomes "%A13%", while the condition string is a readable
            // label; nothing opens when docNumber is blank.
            var order = lstOrder.CurrentRow?.DataBoundItem as MesOrderEntity;
            var TicketNumber = order?.docNumber;
            var TradeNumber = order?.docLineNumber;

            // 检查变量是否为null或者为空字符串
            if (!string.IsNullOrWhiteSpace(TicketNumber))
            {
                var srCodeCondition = "提货单：" + TicketNumber + " 物料编码：" + TradeNumber;
                var srCodeValue = "%" + TicketNumber + TradeNumber + "%";
                xinNengYuan.IMain.ShowWeighList(srCodeCondition, srCodeValue);
            }


        }

        /// <summary>
        /// 其他: the menu item's action is not shown; it does nothing.
        /// </summary>
        private void tsExtra_Click(object sender, EventArgs e)
        {
        }

        private void tsSetting_Click(object sender, EventArgs e)
        {
            // Uses the same table name as the field-option lookup in lstDataSourceChanged, so
            // settings changed there take effect on the next data source change.
            xinNengYuan?.IMain?.ShowFieldOptionSetting(BLL.TableName);
        }

        #endregion

        #region private method ===========================================

        private void ControlInit()
        {
            DataGridView gridView = lstOrder;
            // Read-only grid with whole-row selection, so each action works on one full order row.
            gridView.ReadOnly = true;
            gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect; // 整行选择

            ControlExt.ShowRowNumberInHeader(gridView);
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void FormInit()
        {
            try
            {
                // Keys match data_status values; selecting 0 makes the first search show only
                // enabled orders.
                var usedDict = new Dictionary<int, string>
                {
                    [-1] = "全部",
                    [0] = "启用",
                    [1] = "停用",
                };
                
                cboUsed.SetDataSource(usedDict, true);
                cboUsed.SelectedValue = 0;

                var expiredDict = new Dictionary<int, string>
                {
                    [0] = "全部",
                    [1] = "有效",
                    [2] = "过期",
                };

                // SelectedIndex 1 picks the second entry, so the default search shows only valid
                // orders.
                cboExpired.SetDataSource(expiredDict, true);
                cboExpired.SelectedIndex = 1;
                ResetDatetimeRange();
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }
        ///重置时间范围
        private void ResetDatetimeRange()
        {
            // The start goes back OrderLifespan hours and is cut to midnight; with a lifespan of
            // 30 at 05:00, 30 hours back is 23:00 two days earlier, so the start is midnight of
            // that day.
            var now = DateTime.Now;

            // 设置开始时间
            var startTime = now.AddHours(-xinNengYuan.OrderLifespan);
            dtpStartDatetimeQuery.Value = startTime.Date;

            // 设置结束时间为当天的23:59:59
            var endTime = now.Date;
            // Next midnight minus one second gives 23:59:59 today, so the range includes all of
            // the current day.
            endTime = endTime.AddDays(+1);
            dtpEndDatetimeQuery.Value = endTime.AddSeconds(-1);
        }

        private void SearchData()
        {
            try
            {
                // Text filters go through as typed, empty strings included; the combo values are
                // converted from their selected keys.
                var condition = new MesOrderQueryParam()
                {
                    BeginTime = dtpStartDatetimeQuery.Value,
                    EndTime = dtpEndDatetimeQuery.Value,
                    carNumber = txtCarNumberQuery.Text,
                    docNumber = txtOrderQuery.Text,
                    consigner = txtSupplierQuery.Text,
                    consignee = txgReceiveUnitQuery.Text,
                    materialName = txtMaterialQuery.Text,
                    data_status = cboUsed.SelectedValue.ToInt32(),
                    ExpiredStatus = cboExpired.SelectedValue.ToInt32(),
                };
                var dt = BLL.SearchOrder(condition).ToBindingCollection();
                // Assigning DataSource raises lstDataSourceChanged and then OnDataBindingComplete,
                // which set up columns, the count and row colours.
                lstOrder.DataSource = dt;
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 设置可用性
        /// </summary>
        private void SetUsed(bool value)
        {
            try
            {
                var row = lstOrder.CurrentRow?.DataBoundItem as MesOrderEntity;
                if (row != null)
                {
                    var id = row?.id;
                    // True enables and false disables the order; a return above zero counts as
                    // success and triggers a fresh search so grid rows and colours show the new
                    // status.
                    if (BLL.SetUsedStatus(id, value) > 0)
                    {
                        TipHelper.ShowOk(id + "状态切换成功");
                        SearchData();
                    }
                    else
                    {
                        TipHelper.ShowError(id + "状态切换失败");
                    }
                }
                else
                {
                    TipHelper.ShowError("请选择操作行");
                }

            }
            catch (Exception ex)
            {
                TipHelper.ShowError("操作异常：" + ex.Message);
            }
        }
        #endregion
    }
}
