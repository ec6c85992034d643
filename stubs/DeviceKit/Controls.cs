// Stands in for DeviceKit (the vendor's device library, not served by any registry): the
// DeviceKit.Controls user controls, built from WinForms controls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DeviceKit.Controls
{
    /// <summary>A flat button that shows its PNG image.</summary>
    public class PngButton : Button
    {
        public PngButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }
    }

    /// <summary>Shows a DataTable page by page in Grid, with first/previous/next/last buttons.</summary>
    public class DTPageControl : UserControl
    {
        private readonly Label info = new Label { AutoSize = true, Margin = new Padding(8, 8, 8, 0) };
        private DataTable dataSource;
        private int pageSize = 100;
        private int page;

        public DTPageControl()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            bar.Controls.Add(NewButton("|<", () => Show(0)));
            bar.Controls.Add(NewButton("<", () => Show(page - 1)));
            bar.Controls.Add(info);
            bar.Controls.Add(NewButton(">", () => Show(page + 1)));
            bar.Controls.Add(NewButton(">|", () => Show(PageCount - 1)));
            Controls.Add(bar);
        }

        public DataGridView Grid { get; set; }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); Show(0); }
        }

        /// <summary>The whole table; setting it shows its first page.</summary>
        public DataTable DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Show(0); }
        }

        private int PageCount
        {
            get { return dataSource == null ? 1 : Math.Max(1, (dataSource.Rows.Count + pageSize - 1) / pageSize); }
        }

        private Button NewButton(string text, Action click)
        {
            var button = new Button { Text = text, Width = 40, Height = 28 };
            button.Click += (s, e) => click();
            return button;
        }

        private void Show(int index)
        {
            page = Math.Max(0, Math.Min(index, PageCount - 1));
            int total = dataSource?.Rows.Count ?? 0;
            info.Text = (page + 1) + " / " + PageCount + "  (" + total + ")";
            if (Grid == null)
                return;
            if (dataSource == null)
            {
                Grid.DataSource = null;
                return;
            }
            DataTable view = dataSource.Clone();
            foreach (DataRow row in dataSource.Rows.Cast<DataRow>().Skip(page * pageSize).Take(pageSize))
                view.ImportRow(row);
            Grid.DataSource = view;
        }
    }

    /// <summary>Two lists: the items on the left can be moved to the chosen list on the right and back.</summary>
    public class OptionalList : UserControl
    {
        private readonly Label leftLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label rightLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ListBox left = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Value", SelectionMode = SelectionMode.MultiExtended };
        private readonly ListBox right = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Value", SelectionMode = SelectionMode.MultiExtended };
        private float itemHeightScale = 1f;

        public OptionalList()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 56));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 24));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.Add(NewButton(">", () => Move(left, right)));
            buttons.Controls.Add(NewButton(">>", () => { left.SelectedItems.Clear(); for (int i = 0; i < left.Items.Count; i++) left.SetSelected(i, true); Move(left, right); }));
            buttons.Controls.Add(NewButton("<", () => Move(right, left)));
            buttons.Controls.Add(NewButton("<<", () => { for (int i = 0; i < right.Items.Count; i++) right.SetSelected(i, true); Move(right, left); }));
            table.Controls.Add(leftLabel, 0, 0);
            table.Controls.Add(rightLabel, 2, 0);
            table.Controls.Add(left, 0, 1);
            table.Controls.Add(buttons, 1, 1);
            table.Controls.Add(right, 2, 1);
            Controls.Add(table);
            left.DoubleClick += (s, e) => Move(left, right);
            right.DoubleClick += (s, e) => Move(right, left);
        }

        public string LeftTitle
        {
            get { return leftLabel.Text; }
            set { leftLabel.Text = value; }
        }

        public string RightTitle
        {
            get { return rightLabel.Text; }
            set { rightLabel.Text = value; }
        }

        /// <summary>Item height as a multiple of the font height.</summary>
        public float ItemHeightScale
        {
            get { return itemHeightScale; }
            set
            {
                itemHeightScale = value;
                int height = (int)Math.Ceiling(Font.Height * value);
                left.ItemHeight = right.ItemHeight = Math.Max(1, Math.Min(255, height));
            }
        }

        /// <summary>The chosen items, as KeyValuePair&lt;string, string&gt; (key, shown text).</summary>
        public ListBox.ObjectCollection RightItems
        {
            get { return right.Items; }
        }

        /// <summary>
        /// Fills the lists: the keys in selected go to the right, the others stay on the left. With
        /// keepSelectedOrder the right list follows the order of selected, else the order of items.
        /// </summary>
        public void SetListItems(Dictionary<string, string> items, string[] selected, bool keepSelectedOrder)
        {
            left.Items.Clear();
            right.Items.Clear();
            selected = selected ?? new string[0];
            foreach (KeyValuePair<string, string> item in items.Where(p => !selected.Contains(p.Key)))
                left.Items.Add(item);
            IEnumerable<KeyValuePair<string, string>> chosen = keepSelectedOrder
                ? selected.Where(items.ContainsKey).Select(k => new KeyValuePair<string, string>(k, items[k]))
                : items.Where(p => selected.Contains(p.Key));
            foreach (KeyValuePair<string, string> item in chosen)
                right.Items.Add(item);
        }

        private static Button NewButton(string text, Action click)
        {
            var button = new Button { Text = text, Width = 44, Height = 28 };
            button.Click += (s, e) => click();
            return button;
        }

        private static void Move(ListBox from, ListBox to)
        {
            object[] moving = from.SelectedItems.Cast<object>().ToArray();
            foreach (object item in moving)
            {
                from.Items.Remove(item);
                to.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// One query condition: a field, an operator and a value, laid out in one row (the value
    /// control is the third control of the row). ToString gives the SQL condition, or an empty
    /// string while no field is chosen or the value is empty.
    /// </summary>
    public class SQLFieldCondition : UserControl
    {
        public enum ValueControlType
        {
            TextBox,
            ComboBox,
            DropDownList,
            DateTime,
            Date
        }

        public enum SqlOperators
        {
            None
        }

        public delegate void FieldChangedEventHandler(object sender, string field);

        /// <summary>Raised when another field is chosen, with the field's key.</summary>
        public event FieldChangedEventHandler FieldChanged;

        private static readonly string[] Operators = { "=", "<>", ">", "like", ">=", "<", "<=" };
        private static readonly string[] OperatorTexts = { "等于", "不等于", "大于", "包含", "大于等于", "小于", "小于等于" };

        private readonly TableLayoutPanel row = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1, Margin = new Padding(0) };
        private readonly ComboBox fieldBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox op = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private Control valueBox = new TextBox { Dock = DockStyle.Fill };
        private Dictionary<string, string> fieldItems = new Dictionary<string, string>();
        private ValueControlType valueType = ValueControlType.TextBox;

        public SQLFieldCondition()
        {
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35));
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            row.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            op.Items.AddRange(OperatorTexts);
            op.SelectedIndex = 0;
            row.Controls.Add(fieldBox, 0, 0);
            row.Controls.Add(op, 1, 0);
            row.Controls.Add(valueBox, 2, 0);
            Controls.Add(row);
            fieldBox.SelectedIndexChanged += (s, e) =>
            {
                string key = SelectedField;
                if (key != null)
                    FieldChanged?.Invoke(this, key);
            };
        }

        /// <summary>The fields to choose from: key (column name) and shown text.</summary>
        public Dictionary<string, string> FieldItems
        {
            get { return fieldItems; }
            set
            {
                fieldItems = value ?? new Dictionary<string, string>();
                fieldBox.Items.Clear();
                fieldBox.Items.AddRange(fieldItems.Values.Cast<object>().ToArray());
            }
        }

        public int FieldIndex
        {
            get { return fieldBox.SelectedIndex; }
            set { fieldBox.SelectedIndex = value >= -1 && value < fieldBox.Items.Count ? value : -1; }
        }

        public int OperatorIndex
        {
            get { return op.SelectedIndex; }
            set { op.SelectedIndex = value >= -1 && value < op.Items.Count ? value : -1; }
        }

        public SqlOperators SqlOperator { get; set; }

        /// <summary>The kind of value control; changing it replaces the control and clears the value.</summary>
        public ValueControlType ValueType
        {
            get { return valueType; }
            set
            {
                valueType = value;
                Control next;
                switch (value)
                {
                    case ValueControlType.ComboBox:
                        next = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
                        break;
                    case ValueControlType.DropDownList:
                        next = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                        break;
                    case ValueControlType.DateTime:
                        next = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss" };
                        break;
                    case ValueControlType.Date:
                        next = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd" };
                        break;
                    default:
                        next = new TextBox();
                        break;
                }
                next.Dock = DockStyle.Fill;
                row.Controls.Remove(valueBox);
                valueBox.Dispose();
                valueBox = next;
                row.Controls.Add(valueBox, 2, 0);
            }
        }

        /// <summary>Fills the value list of a ComboBox or DropDownList value control; the index is not used.</summary>
        public void SetValueDropDownList(int index, string[] values)
        {
            var combo = valueBox as ComboBox;
            if (combo == null)
                return;
            combo.Items.Clear();
            combo.Items.AddRange(values ?? new string[0]);
        }

        public override string ToString()
        {
            string key = SelectedField;
            string text = valueBox.Text;
            if (key == null || op.SelectedIndex < 0 || string.IsNullOrEmpty(text))
                return string.Empty;
            text = text.Replace("'", "''");
            string sqlOperator = Operators[op.SelectedIndex];
            return sqlOperator == "like" ? key + " like '%" + text + "%'" : key + " " + sqlOperator + " '" + text + "'";
        }

        /// <summary>The SQL condition (the same text as ToString).</summary>
        public string GetFilterStr()
        {
            return ToString();
        }

        private string SelectedField
        {
            get { return fieldBox.SelectedIndex >= 0 && fieldBox.SelectedIndex < fieldItems.Count ? fieldItems.Keys.ElementAt(fieldBox.SelectedIndex) : null; }
        }
    }

    /// <summary>Settings of one network device: enable, id, name, model, IP and port, with Save and Test buttons.</summary>
    public class NetPortOptions : UserControl
    {
        private readonly GroupBox frame = new GroupBox { Dock = DockStyle.Fill };
        private readonly CheckBox enable = new CheckBox { Text = "启用", AutoSize = true };
        private readonly TextBox id = new TextBox();
        private readonly TextBox name = new TextBox();
        private readonly ComboBox model = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox ip = new TextBox();
        private readonly TextBox port = new TextBox();
        private readonly Label localIp = new Label { AutoSize = true, Visible = false };
        private readonly Button save = new Button { Text = "保存", Visible = false };
        private readonly Button test = new Button { Text = "测试", Visible = false };

        public event EventHandler ButtonSaveClicked;
        public event EventHandler ButtonTestClicked;

        public NetPortOptions()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(table, string.Empty, enable);
            AddRow(table, "设备编号", id);
            AddRow(table, "设备名称", name);
            AddRow(table, "设备型号", model);
            AddRow(table, "IP地址", ip);
            AddRow(table, "端口", port);
            AddRow(table, "本机IP", localIp);
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(save);
            buttons.Controls.Add(test);
            AddRow(table, string.Empty, buttons);
            frame.Controls.Add(table);
            Controls.Add(frame);
            save.Click += (s, e) => ButtonSaveClicked?.Invoke(this, e);
            test.Click += (s, e) => ButtonTestClicked?.Invoke(this, e);
            localIp.Text = LocalAddresses();
        }

        public string Title
        {
            get { return frame.Text; }
            set { frame.Text = value; }
        }

        public bool ShowFrame
        {
            get { return frame.FlatStyle != FlatStyle.Flat || frame.Text.Length > 0; }
            set { frame.FlatStyle = value ? FlatStyle.Standard : FlatStyle.Flat; }
        }

        public bool ShowLocalIP
        {
            get { return localIp.Visible; }
            set { localIp.Visible = value; }
        }

        public bool ShowSaveButton
        {
            get { return save.Visible; }
            set { save.Visible = value; }
        }

        public bool ShowTestButton
        {
            get { return test.Visible; }
            set { test.Visible = value; }
        }

        public Color ButtonBackColor
        {
            get { return save.BackColor; }
            set { save.BackColor = test.BackColor = value; }
        }

        public Color ButtonForeColor
        {
            get { return save.ForeColor; }
            set { save.ForeColor = test.ForeColor = value; }
        }

        public bool DeviceEnable
        {
            get { return enable.Checked; }
            set { enable.Checked = value; }
        }

        public string DeviceID
        {
            get { return id.Text; }
            set { id.Text = value; }
        }

        public bool DeviceIDReadOnly
        {
            get { return id.ReadOnly; }
            set { id.ReadOnly = value; }
        }

        public string DeviceName
        {
            get { return name.Text; }
            set { name.Text = value; }
        }

        public ComboBox.ObjectCollection DeviceModelList
        {
            get { return model.Items; }
        }

        public int DeviceModelIndex
        {
            get { return model.SelectedIndex; }
            set { model.SelectedIndex = value >= -1 && value < model.Items.Count ? value : -1; }
        }

        /// <summary>The chosen model's text; setting it chooses the model with that text.</summary>
        public string DeviceModel
        {
            get { return model.Text; }
            set { model.SelectedIndex = value == null ? -1 : model.Items.IndexOf(value); }
        }

        public string DeviceIP
        {
            get { return ip.Text; }
            set { ip.Text = value; }
        }

        public string DevicePort
        {
            get { return port.Text; }
            set { port.Text = value; }
        }

        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            int rowIndex = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, rowIndex);
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            table.Controls.Add(control, 1, rowIndex);
        }

        private static string LocalAddresses()
        {
            try
            {
                return string.Join(", ", Dns.GetHostAddresses(Dns.GetHostName())
                    .Where(a => a.AddressFamily == AddressFamily.InterNetwork).Select(a => a.ToString()));
            }
            catch (SocketException)
            {
                return string.Empty;
            }
        }
    }
}
