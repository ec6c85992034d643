/*
 * Lists delivery orders in a grid and lets the user pick one, change an order's shipped status or
 * delete rows. The constructor fills the status combo box and the three field conditions. Load
 * builds the grid columns from the configured display fields and restores saved filters, and Shown
 * queues the first query. QueryData sends the date range, the status value and the non-empty
 * condition strings to Biz.Search and binds the result, which refreshes the row count and the red
 * marking of shipped rows. The filterParams array is shared by saving, loading and query building,
 * so all three see the conditions in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Customize.MelvoTo;
using DeviceKit.Controls;

namespace Customize.alnefen
{
    /// <summary>
    /// Dialog for picking a delivery order. Keeps date range, status and three field conditions in
    /// an ini file between sessions. Returns the chosen order through SelectedOrder with
    /// DialogResult.OK.
    /// </summary>
    public class FormDelivery : Form
    {
        /// <summary>
        /// Shared DeliveryBLL instance. It supplies the table name for columns and field lists, and
        /// runs the search, the single-order reload, the status update and the delete.
        /// </summary>
        private readonly DeliveryBLL Biz = DeliveryBLL.Instance;
        /// <summary>
        /// Supplies DeliveryExpires, the number of hours the default start time goes back, and
        /// IMain, which opens the field settings dialog.
        /// </summary>
        private readonly JalreZo App = JalreZo.Instance;
        private readonly MultiLanguage Trans = MultiLanguage.Instance;
        /// <summary>
        /// Set in Init to condition1, condition2 and condition3 in that order. Each entry's index
        /// is also the number in its ini keys.
        /// </summary>
        private SQLFieldCondition[] filterParams;
        private string SelectCarNum;
        /// <summary>
        /// Stays null until btn_OK_Click accepts an order, so SelectedOrder is null when the dialog
        /// is closed any other way.
        /// </summary>
        private DeliveryEntity selectedItem;

        /// <summary>
        /// Fields listed here get a drop-down of distinct stored values in a filter condition
        /// instead of a free text box.
        /// </summary>
        private string[] DropDownListField = new string[]
        {
            DeliveryEntity.DBField_data_use
            , DeliveryEntity.DBField_l1
            , DeliveryEntity.DBField_l2
            , DeliveryEntity.DBField_l3
            , DeliveryEntity.DBField_l4
            , DeliveryEntity.DBField_l5
            , DeliveryEntity.DBField_l6
            , DeliveryEntity.DBField_l7
            , DeliveryEntity.DBField_l8
            , DeliveryEntity.DBField_weigh_type
            , DeliveryEntity.DBField_out_supplier
            , DeliveryEntity.DBField_in_supplier
            , DeliveryEntity.DBField_unit
            , DeliveryEntity.DBField_cutoff
            , DeliveryEntity.DBField_cutoff
            , DeliveryEntity.DBField_temperature
            , DeliveryEntity.DBField_cip_clean
            , DeliveryEntity.DBField_straw
            , DeliveryEntity.DBField_air_pump
            , DeliveryEntity.DBField_variety
            , DeliveryEntity.DBField_detect_type
            , DeliveryEntity.DBField_form
            , DeliveryEntity.DBField_is_score
            , DeliveryEntity.DBField_quality
        };
        /// <summary>
        /// Fields listed here get a date picker in a filter condition.
        /// </summary>
        private string[] DateTimeField = new string[]
        {
            DeliveryEntity.DBField_order_time
            ,DeliveryEntity.DBField_closing_time
            ,DeliveryEntity.DBField_detect_time
        };
        /// <summary>
        /// Every key this form writes or reads goes under the single section "Forms" of this file.
        /// </summary>
        private readonly IniFile ini = new IniFile(@"Customize\alnefen\FormProductOrder\Forms.ini");
        /// <summary>
        /// Init reads its condition field names through this field, while InitColumn calls
        /// Weighing.BLL.FieldOptionBLL.Instance directly.
        /// </summary>
        private readonly FieldOptionBLL FieldOptionBLL = FieldOptionBLL.Instance;

        #region Contructor

        /// <summary>
        /// InitializeComponent must run first, because Init fills the combo box and the condition
        /// controls it creates.
        /// </summary>
        public FormDelivery(string carNum)
        {
            InitializeComponent();
            Init();
            // CarNumber is set last, after Init. Setting it does not start a query.
            CarNumber = carNum;
        }

        #endregion

        #region Public

        /// <summary>
        /// A plain get and set over SelectCarNum with no side effects. QueryDataForWeighing is the
        /// other place that sets it.
        /// </summary>
        public string CarNumber
        {
            get { return SelectCarNum; }
            set { SelectCarNum = value; }
        }

        /// <summary>
        ///     选择的订单
        /// </summary>
        public DeliveryEntity SelectedOrder => selectedItem;

        /// <summary>
        /// Only btn_OK_Click calls this, and only after the order has passed the shipped-status
        /// check.
        /// </summary>
        private void SelectOrder(DeliveryEntity order)
        {
            selectedItem = order;
        }

        /// <summary>
        /// Resets the date range to its defaults and stores the plate. It does not run a query
        /// itself.
        /// </summary>
        public void QueryDataForWeighing(string carNum)
        {
            try
            {
                CarNumber = carNum;
                // InitFilter rewrites only the two date pickers. Status and conditions keep their
                // current values.
                InitFilter();
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Columns are built before ReadFormat restores filters. Both steps finish before Shown
        /// queues the first query, so that query already uses the restored filters.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            InitColumn();
            ReadFormat();
        }

        /// <summary>
        /// Saves the filters under section "Forms". Each condition's keys carry its position in
        /// filterParams, so that array's order must match the order ReadFormat uses.
        /// </summary>
        private void Control_SaveFormatHandler()
        {
            // The keys are the control names, and ReadFormat uses the same names, so renaming a
            // control drops its saved value.
            ini.Write("Forms", dtpck_begintime.Name, dtpck_begintime.Value);
            ini.Write("Forms", dtpck_endtime.Name, dtpck_endtime.Value);
            // The combo's position is stored, not its data_status key. Reordering the dictionary
            // in Init changes which status a saved index selects.
            ini.Write("Forms", cbo_type.Name, cbo_type.SelectedIndex);

            // Each condition has its own try block, so a failure on one still lets the others be
            // saved.
            for (int i = 0; i < filterParams.Length; i++)
            {
                try
                {
                    SQLFieldCondition con = filterParams[i];
                    // Reads the value text through a fixed child-control path inside
                    // SQLFieldCondition. This depends on that control's internal layout.
                    string val = con.Controls[0].Controls[2].Text;
                    // Field and operator are stored as index strings and parsed back with ToInt32
                    // in ReadFormat. If the list of display fields changes between sessions, the
                    // same saved index can select a different field.
                    ini.Write("Forms", $"TextBoxField{i}", con.FieldIndex.ToString());
                    ini.Write("Forms", $"TextBoxOperater{i}", con.OperatorIndex.ToString());
                    ini.Write("Forms", $"TextBoxString{i}", val);
                }
                catch { }
            }
        }

        /// <summary>
        /// Called on Load, after Init. It overrides the defaults set by Init and InitFilter with
        /// any saved values.
        /// </summary>
        private void ReadFormat()
        {
            // Default start is DeliveryExpires hours back, cut to midnight. For example, at 14:00
            // with 24 hours, it is 00:00 of the previous day. The default end is 23:59:59 today.
            dtpck_begintime.Value = ini.Read("Forms", dtpck_begintime.Name, DateTime.Now.AddHours(-App.DeliveryExpires).Date);
            dtpck_endtime.Value = ini.Read("Forms", dtpck_endtime.Name, DateTime.Now.Date.AddDays(1).AddSeconds(-1));
            // Saved as an index, not a value. Index 0 is the first entry added in Init.
            cbo_type.SelectedIndex = ini.Read("Forms", cbo_type.Name, 0);

            for (int i = 0; i < filterParams.Length; i++)
            {
                try
                {
                    SQLFieldCondition con = filterParams[i];
                    // Without saved values, condition i shows field i and operator index 3.
                    con.FieldIndex = ini.Read("Forms", $"TextBoxField{i}", i.ToString()).ToInt32();
                    con.OperatorIndex = ini.Read("Forms", $"TextBoxOperater{i}", "3").ToInt32();
                    con.Controls[0].Controls[2].Text = ini.Read("Forms", $"TextBoxString{i}", string.Empty);
                }
                catch { }
            }
        }


        private void Form_Shown(object sender, EventArgs e)
        {
            // BeginInvoke lets the Shown handler return first, so the form is drawn before the
            // query runs.
            BeginInvoke(new Action(QueryData));
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        private void DataGridView_RowCountChanged(object sender, EventArgs e)
        {
            try
            {
                // Wired to DataSourceChanged, so the count refreshes each time QueryData assigns a
                // new list.
                int rows = dgv_Records.Rows?.Count ?? 0;
                // The count has no empty new-row placeholder, because AllowUserToAddRows is false
                // in InitializeComponent.
                toolStripStatusLabel1.Text = $"共 {rows} 条记录";
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Runs after every binding pass, including each QueryData, so the red marking is applied
        /// again to the newly bound rows.
        /// </summary>
        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                DataGridView view = dgv_Records;
                foreach (DataGridViewRow row in view.Rows)
                {
                    // data_status 1 means shipped. Those rows are shown in red.
                    if ((row.DataBoundItem as DeliveryEntity)?.data_status == 1)
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only written to the console, so a failing colour pass shows no
                // message box each time the grid rebinds.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Only CurrentRow is used, even when several rows are selected.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                DeliveryEntity order = dgv_Records.CurrentRow?.DataBoundItem as DeliveryEntity;
                if (order != null)
                {
                    // The row's status may be stale, so an order that looks unshipped is read
                    // again from the database before it can be picked.
                    bool used = order.data_status != 0;
                    if (!used)
                    {
                        // The reloaded entity replaces the grid row's object, so SelectedOrder
                        // carries the database copy, not the row's copy.
                        order = Biz.GetOrderById(order.id);
                        used = order.data_status != 0;
                    }
                    if (used)
                    {
                        TipHelper.ShowError("该订单已出库，不能选择");
                    }
                    else
                    {
                        SelectOrder(order);
                        // Setting DialogResult before Close lets the caller read SelectedOrder
                        // once ShowDialog returns OK.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    // Reached when the grid is empty or has no current row.
                    TipHelper.ShowError("请选择一条订单");
                }
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            QueryData();
            // Filters are saved only after the user presses Query, not when the dialog closes.
            Control_SaveFormatHandler();
        }

        private void 设为已出库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUsedStatus(true);
        }

        private void 设为未出库ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUsedStatus(false);
        }

        #endregion 事件

        /// <summary>
        ///     初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // Keys are data_status values. -1 is passed through as "all".
                cbo_type.SetDataSource(new Dictionary<int, string>()
                {
                    {-1,"全部" },
                    {0,"未出库"},
                    {1,"已出库"}
                }, true);
                // Unshipped is the default status until ReadFormat applies a saved index.
                cbo_type.SelectedValue = 0;
                // InitFilter sets the date pickers here too. ReadFormat on Load then replaces them
                // with saved or default values.
                InitFilter();

                Dictionary<string, string> dic_Field = new Dictionary<string, string>();
                // Id and the internal flag fields are not offered as filter choices.
                string[] exceptField = new[]
                {
                    DeliveryEntity.DBField_id,
                    DeliveryEntity.DBField_data_status,
                    DeliveryEntity.DBField_is_enabled
                };

                // Each display field not listed in exceptField becomes a key, and its translated
                // name, looked up with the table as prefix, becomes the label shown in the
                // condition.
                IEnumerable<string> fields = FieldOptionBLL.GetDisplayFields(Biz.TableName).Where(e => !exceptField.Contains(e));
                if (fields != null && fields.Count() > 0)
                {
                    string table = Biz.TableName;
                    foreach (var item in fields)
                    {
                        // Add throws on a duplicate field name. The catch then shows the error,
                        // and the rest of Init, including the filterParams assignment, does not
                        // run.
                        dic_Field.Add(item, MultiLanguage.Instance.TransWithPrefix(table, item, string.Empty));
                    }
                }
                // This array must be set here, because ReadFormat, Control_SaveFormatHandler and
                // GetFilterParms all index into it.
                filterParams = new SQLFieldCondition[] { condition1, condition2, condition3 };
                int i = 0;
                foreach (var item in filterParams)
                {
                    // All three conditions receive the same dictionary instance.
                    item.FieldItems = dic_Field;
                    // Each condition starts on a different field: 0, 1 and 2.
                    item.FieldIndex = i++;
                }
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Called on Load and again after the field settings dialog. The columns are cleared each
        /// time, so a repeated call rebuilds them instead of appending.
        /// </summary>
        private void InitColumn()
        {
            try
            {
                DataGridView view = dgv_Records;

                view.Columns.Clear();
                // When display fields are configured, only those columns are built. With none
                // configured, the grid generates its own columns from the bound type.
                IEnumerable<string> fields = Weighing.BLL.FieldOptionBLL.Instance.GetDisplayFields(Biz.TableName);
                if (fields != null && fields.Count() > 0)
                {
                    string table = Biz.TableName;
                    foreach (var item in fields)
                    {
                        // Turned off so that binding the data source does not add entity
                        // properties beyond the configured columns.
                        view.AutoGenerateColumns = false;
                        // Name and DataPropertyName are both the field name, so each column binds
                        // to the property with that name.
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn
                        {
                            Name = item,
                            DataPropertyName = item,
                            HeaderText = MultiLanguage.Instance.TransWithPrefix(table, item, string.Empty)
                        };
                        view.Columns.Add(col);
                    }
                }
                else
                {
                    view.AutoGenerateColumns = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gives the same defaults ReadFormat uses when nothing is saved, worked out from the
        /// current clock each time.
        /// </summary>
        private void InitFilter()
        {
            DateTime now = DateTime.Now;
            // Example: with DeliveryExpires 48 at 09:30, the start is 00:00 two days earlier.
            dtpck_begintime.Value = now.AddHours(-App.DeliveryExpires).Date;
            dtpck_endtime.Value = now.Date.AddDays(1).AddSeconds(-1);
        }


        #region 拉单查询
        /// <summary>
        /// 拉单查询
        /// </summary>
        private void QueryData()
        {
            try
            {
                // The full picker values, including the time of day, are the range bounds.
                // data_status is the combo's selected key.
                DeliveryQueryParam param = new DeliveryQueryParam()
                {
                    BeginTime = dtpck_begintime.Value,
                    EndTime = dtpck_endtime.Value,
                    data_status = cbo_type.SelectedValue.ToInt32(),
                };
                var filter = GetFilterParms();
                // Non-empty conditions are joined with " and ". With no conditions this gives an
                // empty string.
                string strfilter = string.Join(" and ",filter);
                // The joined condition text goes to Biz.Search separately from the typed
                // parameters. The result is wrapped in a BindingCollection before it is bound.
                BindingCollection<DeliveryEntity> orders = Biz.Search(param, strfilter).ToBindingCollection();
                // A new data source raises DataSourceChanged and DataBindingComplete, which
                // refresh the status-bar count and the red rows.
                dgv_Records.DataSource = orders;
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Each condition builds its own text with GetFilterStr, and blank or whitespace results
        /// are dropped. Example: conditions giving "a=1", "" and "a=1" yield the single entry
        /// "a=1".
        /// </summary>
        private IEnumerable<string> GetFilterParms()
        {
            // Because this list starts empty, the Union below only removes duplicates and keeps
            // the order in which strings first appear.
            List<string> list = new List<string>();
            var sql = filterParams.Select(e => e.GetFilterStr()).Where(e => !String.IsNullOrWhiteSpace(e));
            // Union drops duplicate condition strings, so the same condition entered twice is sent
            // once.
            var result = list.Union(sql).ToList();
            return result;
        }

        /// <summary>
        /// isTared true marks the current row's order as shipped, and false marks it as not
        /// shipped. The order is keyed by its id.
        /// </summary>
        private void SetUsedStatus(bool isTared)
        {
            try
            {
                DeliveryEntity orderData = dgv_Records.CurrentRow?.DataBoundItem as DeliveryEntity;
                if (orderData!=null)
                {
                    // Despite the variable name, this holds the order id, and that id is passed to
                    // Biz.SetUsedStatus and shown in the messages.
                    string carNum = orderData.id;
                    // A return value greater than 0 counts as success. The grid is then reloaded
                    // so the colours and status match the database.
                    if (Biz.SetUsedStatus(carNum, isTared) > 0)
                    {
                        TipHelper.ShowOk($"{carNum} 状态已更新");
                        QueryData();
                    }
                    else
                    {
                        TipHelper.ShowError($"{carNum} 更新失败");
                    }
                }
                else
                {
                    TipHelper.ShowError("未选择订单记录");
                }
            }
            catch (Exception ex)
            {
                TipHelper.ShowError("更新失败：" + ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Raised by each of the three conditions. The sender is the condition whose field changed.
        /// </summary>
        private void filterField_FieldChanged(object sender, string field)
        {
            SQLFieldCondition con = sender as SQLFieldCondition;
            // The value control changes with the chosen field: a drop-down for listed fields, a
            // date picker for date fields, and a text box otherwise.
            if (DropDownListField.Contains(field))
            {
                con.ValueType = SQLFieldCondition.ValueControlType.DropDownList;
                // The options are the distinct values stored for the field. They are read again
                // each time the field is chosen, so newly stored values show up without reopening
                // the dialog.
                string[] arr = DeliveryBLL.Instance.GetFieldDistinct(JalreZo.TableNamePrefix, field);
                con.SetValueDropDownList(1, arr);
            }
            else if (DateTimeField.Contains(field))
            {
                con.ValueType = SQLFieldCondition.ValueControlType.Date;
            }
            else
            {
                con.ValueType = SQLFieldCondition.ValueControlType.TextBox;
            }
        }

        private void PaintDelivery(object sender, PaintEventArgs e)
        {
        }

        private void 编辑字段ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // If App or IMain is null, no dialog opens, but InitColumn still runs and rebuilds
                // the columns.
                App?.IMain?.ShowFieldOptionSetting(Biz.TableName);
                // Columns are rebuilt after the field settings dialog so that changes show at
                // once.
                InitColumn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void 选择标签打印字段ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the delete menu item. Unlike the status items, it acts on all selected rows,
        /// not just the current row.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DeliveryEntity[] items = dgv_Records.SelectedRows.Cast<DataGridViewRow>()
                    .Select(e => e.DataBoundItem as DeliveryEntity)?.ToArray();
                // count is null when there are no items. "null > 0" is false, so nothing happens
                // and no message is shown.
                int? count = items?.Count();
                if (count > 0)
                {
                    // The confirmation lists at most the first 10 ids, so the box stays readable.
                    string ids = string.Join(",", items.Take(10).Select(e => e.id));
                    if (MessageBox.Show($"确认删除选中的{count}条记录吗?\r\n{ids}", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // n is the count DeleteDelivery returns. The success message and the log
                        // use n, which can differ from count.
                        int n = Biz.DeleteDelivery(items);
                        if (n > 0)
                        {
                            TipHelper.ShowOk($"已删除{n}条记录");
                            // The day log records every deleted id, not just the 10 shown in the
                            // confirmation.
                            ids = string.Join(",", items.Select(e => e.id));
                            DayLogBLL.Instance.WriteLog($"删除发货订单{n}条：{ids}");
                            // Requerying removes the deleted rows from the grid and updates the
                            // count.
                            QueryData();
                        }
                        else
                        {
                            TipHelper.ShowError("删除失败");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TipHelper.ShowError(ex.Message);
            }
        }

        #region 窗体设计

        /// <summary>
        /// Owns contextMenuStrip1, so Dispose releases the menu through this container.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 选择ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 设为已出库ToolStripMenuItem;
        private ToolStripMenuItem 设为未出库ToolStripMenuItem;
        private ToolStripMenuItem 编辑字段ToolStripMenuItem;
        private ComboBox cbo_type;
        private Button btn_Query;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label1;
        private DateTimePicker dtpck_begintime;
        private Button btn_OK;
        private Label label3;
        private DateTimePicker dtpck_endtime;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private StatusStrip statusStrip1;
        private DataGridView dgv_Records;
        private Panel panel1;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private SQLFieldCondition condition1;
        private SQLFieldCondition condition2;
        private SQLFieldCondition condition3;

        /// <summary>
        /// The container is disposed only on an explicit dispose. The form's child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top panel holding a five-row table, with the date range, the status combo, the
        /// Query and Select buttons and the three conditions, and a grid filling the space above
        /// the status strip. It also wires every event handler. Load, Shown, the grid events and
        /// FieldChanged therefore depend on this running before Init, as the constructor does.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            contextMenuStrip1 = new ContextMenuStrip(components);
            选择ToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            设为已出库ToolStripMenuItem = new ToolStripMenuItem();
            设为未出库ToolStripMenuItem = new ToolStripMenuItem();
            编辑字段ToolStripMenuItem = new ToolStripMenuItem();
            删除ToolStripMenuItem = new ToolStripMenuItem();
            cbo_type = new ComboBox();
            btn_Query = new Button();
            label2 = new Label();
            label1 = new Label();
            dtpck_begintime = new DateTimePicker();
            btn_OK = new Button();
            label3 = new Label();
            dtpck_endtime = new DateTimePicker();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            statusStrip1 = new StatusStrip();
            tableLayoutPanel1 = new TableLayoutPanel();
            condition1 = new SQLFieldCondition();
            condition2 = new SQLFieldCondition();
            condition3 = new SQLFieldCondition();
            dgv_Records = new DataGridView();
            panel1 = new Panel();
            contextMenuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)dgv_Records).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { 选择ToolStripMenuItem, toolStripSeparator1, 设为已出库ToolStripMenuItem, 设为未出库ToolStripMenuItem, 编辑字段ToolStripMenuItem, 删除ToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(141, 130);
            // 
            // 选择ToolStripMenuItem
            // 
            选择ToolStripMenuItem.Font = new Font("Microsoft YaHei UI", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            选择ToolStripMenuItem.Name = "选择ToolStripMenuItem";
            选择ToolStripMenuItem.Size = new Size(140, 24);
            选择ToolStripMenuItem.Text = "选择";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(137, 6);
            // 
            // 设为已出库ToolStripMenuItem
            // 
            设为已出库ToolStripMenuItem.Name = "设为已出库ToolStripMenuItem";
            设为已出库ToolStripMenuItem.Size = new Size(140, 24);
            设为已出库ToolStripMenuItem.Text = "设为已出库";
            设为已出库ToolStripMenuItem.Click += new EventHandler(设为已出库ToolStripMenuItem_Click);
            // 
            // 设为未出库ToolStripMenuItem
            // 
            设为未出库ToolStripMenuItem.Name = "设为未出库ToolStripMenuItem";
            设为未出库ToolStripMenuItem.Size = new Size(140, 24);
            设为未出库ToolStripMenuItem.Text = "设为未出库";
            设为未出库ToolStripMenuItem.Click += new EventHandler(设为未出库ToolStripMenuItem_Click);
            // 
            // 编辑字段ToolStripMenuItem
            // 
            编辑字段ToolStripMenuItem.Name = "编辑字段ToolStripMenuItem";
            编辑字段ToolStripMenuItem.Size = new Size(140, 24);
            编辑字段ToolStripMenuItem.Text = "编辑字段";
            编辑字段ToolStripMenuItem.Click += new EventHandler(编辑字段ToolStripMenuItem_Click);
            // 
            // 删除ToolStripMenuItem
            // 
            删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            删除ToolStripMenuItem.Size = new Size(140, 24);
            删除ToolStripMenuItem.Text = "删除";
            删除ToolStripMenuItem.Click += new EventHandler(ToolStripMenuItem_Click);
            // 
            // cbo_type
            // 
            cbo_type.Anchor = AnchorStyles.Left;
            cbo_type.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_type.FormattingEnabled = true;
            cbo_type.Location = new Point(74, 50);
            cbo_type.Name = "cbo_type";
            cbo_type.Size = new Size(214, 27);
            cbo_type.TabIndex = 2;
            // 
            // btn_Query
            // 
            btn_Query.Anchor = AnchorStyles.Left;
            btn_Query.Font = new Font("微软雅黑", 12f);
            btn_Query.Location = new Point(589, 67);
            btn_Query.Name = "btn_Query";
            tableLayoutPanel1.SetRowSpan(btn_Query, 3);
            btn_Query.Size = new Size(93, 66);
            btn_Query.TabIndex = 4;
            btn_Query.Text = "查询";
            btn_Query.UseVisualStyleBackColor = true;
            btn_Query.Click += new EventHandler(btn_Query_Click);
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(31, 50);
            label2.Name = "label2";
            label2.Size = new Size(37, 20);
            label2.TabIndex = 3;
            label2.Text = "状态";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(3, 10);
            label1.Name = "label1";
            label1.Size = new Size(65, 20);
            label1.TabIndex = 8;
            label1.Text = "订单时间";
            // 
            // dtpck_begintime
            // 
            dtpck_begintime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpck_begintime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpck_begintime.Format = DateTimePickerFormat.Custom;
            dtpck_begintime.Location = new Point(74, 7);
            dtpck_begintime.Name = "dtpck_begintime";
            dtpck_begintime.Size = new Size(214, 25);
            dtpck_begintime.TabIndex = 9;
            // 
            // btn_OK
            // 
            btn_OK.Anchor = AnchorStyles.Left;
            btn_OK.Font = new Font("微软雅黑", 12f);
            btn_OK.Location = new Point(757, 67);
            btn_OK.Name = "btn_OK";
            tableLayoutPanel1.SetRowSpan(btn_OK, 3);
            btn_OK.Size = new Size(93, 66);
            btn_OK.TabIndex = 7;
            btn_OK.Text = "选择";
            btn_OK.UseVisualStyleBackColor = true;
            btn_OK.Click += new EventHandler(btn_OK_Click);
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.AutoSize = true;
            label3.Location = new Point(294, 10);
            label3.Name = "label3";
            label3.Size = new Size(15, 20);
            label3.TabIndex = 10;
            label3.Text = "-";
            // 
            // dtpck_endtime
            // 
            dtpck_endtime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpck_endtime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpck_endtime.Format = DateTimePickerFormat.Custom;
            dtpck_endtime.Location = new Point(315, 7);
            dtpck_endtime.Name = "dtpck_endtime";
            dtpck_endtime.Size = new Size(268, 25);
            dtpck_endtime.TabIndex = 11;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(32, 17);
            toolStripStatusLabel1.Text = "就绪";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new Point(0, 490);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(991, 22);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 5;
            statusStrip1.Text = "statusStrip1";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 274f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 168f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 136f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8f));
            tableLayoutPanel1.Controls.Add(cbo_type, 1, 1);
            tableLayoutPanel1.Controls.Add(btn_Query, 4, 1);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(dtpck_begintime, 1, 0);
            tableLayoutPanel1.Controls.Add(btn_OK, 5, 1);
            tableLayoutPanel1.Controls.Add(label3, 2, 0);
            tableLayoutPanel1.Controls.Add(dtpck_endtime, 3, 0);
            tableLayoutPanel1.Controls.Add(condition1, 0, 2);
            tableLayoutPanel1.Controls.Add(condition2, 0, 3);
            tableLayoutPanel1.Controls.Add(condition3, 0, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            tableLayoutPanel1.Size = new Size(991, 201);
            tableLayoutPanel1.TabIndex = 10;
            // 
            // condition1
            // 
            tableLayoutPanel1.SetColumnSpan(condition1, 4);
            condition1.FieldIndex = -1;
            condition1.FieldItems = new Dictionary<string, string>();
            condition1.Location = new Point(0, 80);
            condition1.Margin = new Padding(0);
            condition1.MinimumSize = new Size(533, 40);
            condition1.Name = "condition1";
            condition1.OperatorIndex = 0;
            condition1.Size = new Size(586, 40);
            condition1.SqlOperator = default(SQLFieldCondition.SqlOperators);
            condition1.TabIndex = 12;
            condition1.ValueType = SQLFieldCondition.ValueControlType.DropDownList;
            condition1.FieldChanged += new SQLFieldCondition.FieldChangedEventHandler(filterField_FieldChanged);
            // 
            // condition2
            // 
            tableLayoutPanel1.SetColumnSpan(condition2, 4);
            condition2.FieldIndex = -1;
            condition2.FieldItems = new Dictionary<string, string>();
            condition2.Location = new Point(0, 120);
            condition2.Margin = new Padding(0);
            condition2.MinimumSize = new Size(533, 40);
            condition2.Name = "condition2";
            condition2.OperatorIndex = 0;
            condition2.Size = new Size(586, 40);
            condition2.SqlOperator = default(SQLFieldCondition.SqlOperators);
            condition2.TabIndex = 13;
            condition2.ValueType = SQLFieldCondition.ValueControlType.DropDownList;
            condition2.FieldChanged += new SQLFieldCondition.FieldChangedEventHandler(filterField_FieldChanged);
            // 
            // condition3
            // 
            tableLayoutPanel1.SetColumnSpan(condition3, 4);
            condition3.FieldIndex = -1;
            condition3.FieldItems = new Dictionary<string, string>();
            condition3.Location = new Point(0, 160);
            condition3.Margin = new Padding(0);
            condition3.MinimumSize = new Size(533, 40);
            condition3.Name = "condition3";
            condition3.OperatorIndex = 0;
            condition3.Size = new Size(586, 40);
            condition3.SqlOperator = default(SQLFieldCondition.SqlOperators);
            condition3.TabIndex = 14;
            condition3.ValueType = SQLFieldCondition.ValueControlType.DropDownList;
            condition3.FieldChanged += new SQLFieldCondition.FieldChangedEventHandler(filterField_FieldChanged);
            // 
            // dgv_Records
            // 
            dgv_Records.AllowUserToAddRows = false;
            dgv_Records.AllowUserToDeleteRows = false;
            dgv_Records.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgv_Records.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_Records.ContextMenuStrip = contextMenuStrip1;
            dgv_Records.Dock = DockStyle.Fill;
            dgv_Records.Location = new Point(0, 201);
            dgv_Records.Name = "dgv_Records";
            dgv_Records.ReadOnly = true;
            dgv_Records.RowTemplate.Height = 23;
            dgv_Records.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_Records.Size = new Size(991, 289);
            dgv_Records.TabIndex = 4;
            dgv_Records.DataSourceChanged += new EventHandler(DataGridView_RowCountChanged);
            dgv_Records.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGridView_DataBindingComplete);
            // 
            // panel1
            // 
            panel1.Controls.Add(tableLayoutPanel1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(991, 201);
            panel1.TabIndex = 3;
            panel1.Paint += new PaintEventHandler(PaintDelivery);
            // 
            // FormDelivery
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(991, 512);
            Controls.Add(dgv_Records);
            Controls.Add(statusStrip1);
            Controls.Add(panel1);
            Font = new Font("微软雅黑", 10f);
            Name = "FormDelivery";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "发货订单";
            FormClosing += new FormClosingEventHandler(Form_FormClosing);
            Load += new EventHandler(Form_Load);
            Shown += new EventHandler(Form_Shown);
            contextMenuStrip1.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)dgv_Records).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
