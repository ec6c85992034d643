/*
 * Shows the locally stored orders in a read-only grid and fetches one more order from a web
 * service. On load, the grid takes its fonts from the main window's record grid and is filled from
 * the order_info table, with the headers translated. Confirm logs in with the configured service
 * credentials and asks for the order that matches the entered identify code and license. It stores
 * that order locally only when no row with its id exists yet. Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class OrderInfoForm : Form
{
    public OrderInfoForm()
    {
        this.InitializeComponent();
        SkinManager.ApplySkin(this, true, new Control[] { });
    }

    private void OrderInfoForm_Load(object sender, EventArgs e)
    {
        MultiLanguage.Translate(this.Name, this, true);
        this.orderGrid.AllowUserToAddRows = false;
        this.orderGrid.AllowUserToDeleteRows = false;
        this.orderGrid.ReadOnly = true;
        this.orderGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.orderGrid.BorderStyle = BorderStyle.None;
        this.orderGrid.EnableHeadersVisualStyles = false;
        // mainForm is null unless a WeighingMainForm is open under the name FrmMain, and in that
        // case this line throws.
        this.orderGrid.ColumnHeadersDefaultCellStyle.Font = new Font(this.mainForm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, this.mainForm.RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        this.orderGrid.Font = new Font(this.orderGrid.ColumnHeadersDefaultCellStyle.Font.Name, this.orderGrid.ColumnHeadersDefaultCellStyle.Font.Size);
        this.orderGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.orderGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.orderGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        this.orderGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        DataTable table = order_infoBLL.Instance.GetDataTable("select id as 编号,consigner as 发货单位,consignee as 收货单位,variety as 品种,specification as 规格,pound_type as 计量方式,order_quantity as 订单数量,completed_quantity as 完成称量,surplus_quantity as 剩余称量,status as 状态,serial_number as JobNo,created_time as 创建时间 from order_info order by id", new object[0]);
        for (int i = 0; i < table.Columns.Count; i++)
        {
            // A column is renamed only when MultiLanguage returns a non-empty translation;
            // otherwise the alias from the query stays as its header.
            string caption = MultiLanguage.Translate(table.Columns[i].ToString(), string.Empty);
            if (!string.IsNullOrEmpty(caption))
            {
                table.Columns[i].ColumnName = caption;
            }
        }
        this.orderGrid.DataSource = table;
        this.confirmButton.Text = "确定";
    }

    private void OrderGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void ConfirmButton_Click(object sender, EventArgs e)
    {
        SysOptions options = OptionsHelper.Options;
        // Trailing slashes are trimmed from the base address so the path joins with a single
        // slash; user name and password are URL-escaped, and null is sent as empty.
        RootObject rootObject = JsonConvert.DeserializeObject<RootObject>(LicenseManage.GetWebContent(options.DordadorURL.TrimEnd(new char[] { '/' }) + "/ipos/StationApi/login?userName=" + Uri.EscapeDataString(options.DordadorUserName ?? string.Empty) + "&password=" + Uri.EscapeDataString(options.DordadorPassword ?? string.Empty), string.Empty));
        // Only a code of exactly "200" goes on; any other answer ends the click with no message.
        if (rootObject.code == "200")
        {
            // The login reply's data becomes the second argument of the order request, where the
            // login request itself passed an empty string.
            string text = rootObject.data;
            rootObject = JsonConvert.DeserializeObject<RootObject>(LicenseManage.GetWebContent(options.DordadorURL.TrimEnd(new char[] { '/' }) + "/ipos/StationApi/alimsApi/scaleCheckOrderInfo?identifyCode=" + Uri.EscapeDataString(this.identifyCodeTextBox.Text) + "&licese=" + Uri.EscapeDataString(this.licenseTextBox.Text), text));
            if (rootObject.code == "200")
            {
                // The holder lets the lookup lambda below read the parsed order's id.
                OrderInfoHolder holder = new OrderInfoHolder();
                holder.Order = JsonConvert.DeserializeObject<OrderInfo>(rootObject.data);
                // Only orders with no local row of the same id are inserted; an existing row is
                // left as it is.
                order_infoEntity order_infoEntity = order_infoBLL.Instance.Get(t => t.id == holder.Order.id);
                if (order_infoEntity == null)
                {
                    order_infoEntity = new order_infoEntity();
                    order_infoEntity.Create();
                    order_infoEntity.id = new int?(holder.Order.id);
                    order_infoEntity.stationid = holder.Order.station_id;
                    order_infoEntity.serial_number = holder.Order.serial_number;
                    order_infoEntity.consigner = holder.Order.consigner;
                    order_infoEntity.consignee = holder.Order.consignee;
                    order_infoEntity.variety = holder.Order.variety;
                    order_infoEntity.specification = holder.Order.specification;
                    order_infoEntity.pound_type = holder.Order.pound_type.ToString();
                    order_infoEntity.order_quantity = new decimal?(holder.Order.id);
                    order_infoEntity.completed_quantity = new decimal?(holder.Order.id);
                    order_infoEntity.surplus_quantity = holder.Order.id;
                    order_infoEntity.credit_amount = new decimal?(holder.Order.id);
                    order_infoEntity.memo1 = holder.Order.memo1;
                    order_infoEntity.memo3 = holder.Order.memo3;
                    order_infoEntity.memo4 = holder.Order.memo4;
                    order_infoEntity.memo5 = holder.Order.memo5;
                    order_infoEntity.memo10 = holder.Order.memo10;
                    order_infoEntity.memo11 = holder.Order.memo11;
                    order_infoEntity.memo12 = holder.Order.memo12;
                    order_infoEntity.memo13 = holder.Order.memo13;
                    order_infoEntity.memo14 = holder.Order.memo14;
                    // The creation time is stored as its ToString text, so the format follows the
                    // current culture.
                    order_infoEntity.created_time = holder.Order.created_time.ToString();
                    order_infoEntity.expire_time = holder.Order.expire_time;
                    order_infoEntity.status = holder.Order.status;
                    order_infoBLL.Instance.Save(order_infoEntity, null);
                }
            }
        }
    }

    private void OrderInfoForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is set in InitializeComponent, so Escape reaches the form even when a text
        // box or the grid has focus.
        if (e.KeyCode == Keys.Escape)
        {
            this.Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a top panel with the two text boxes, their labels and the confirm button, and a grid
    /// that fills the rest. Control names are set apart from the field names. The form's Name,
    /// FrmOrderInfo, is the key the Load handler passes to MultiLanguage.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderInfoForm));
        this.topPanel = new Panel();
        this.licenseTextBox = new TextBox();
        this.licenseLabel = new Label();
        this.identifyCodeTextBox = new TextBox();
        this.identifyCodeLabel = new Label();
        this.confirmButton = new Button();
        this.gridPanel = new Panel();
        this.orderGrid = new DataGridView();
        this.topPanel.SuspendLayout();
        this.gridPanel.SuspendLayout();
        ((ISupportInitialize)this.orderGrid).BeginInit();
        base.SuspendLayout();
        this.topPanel.Controls.Add(this.licenseTextBox);
        this.topPanel.Controls.Add(this.licenseLabel);
        this.topPanel.Controls.Add(this.identifyCodeTextBox);
        this.topPanel.Controls.Add(this.identifyCodeLabel);
        this.topPanel.Controls.Add(this.confirmButton);
        this.topPanel.Dock = DockStyle.Top;
        this.topPanel.Location = new Point(0, 0);
        this.topPanel.Name = "panel1";
        this.topPanel.Size = new Size(1354, 131);
        this.topPanel.TabIndex = 0;
        this.licenseTextBox.Location = new Point(87, 75);
        this.licenseTextBox.Name = "textBox1";
        this.licenseTextBox.Size = new Size(227, 23);
        this.licenseTextBox.TabIndex = 17;
        this.licenseLabel.AutoSize = true;
        this.licenseLabel.BackColor = Color.Transparent;
        this.licenseLabel.ForeColor = Color.White;
        this.licenseLabel.Location = new Point(28, 79);
        this.licenseLabel.Name = "label3";
        this.licenseLabel.Size = new Size(56, 14);
        this.licenseLabel.TabIndex = 18;
        this.licenseLabel.Text = "License：";
        this.identifyCodeTextBox.Location = new Point(87, 31);
        this.identifyCodeTextBox.Name = "textBox6";
        this.identifyCodeTextBox.Size = new Size(227, 23);
        this.identifyCodeTextBox.TabIndex = 15;
        this.identifyCodeLabel.AutoSize = true;
        this.identifyCodeLabel.BackColor = Color.Transparent;
        this.identifyCodeLabel.ForeColor = Color.White;
        this.identifyCodeLabel.Location = new Point(28, 35);
        this.identifyCodeLabel.Name = "label1";
        this.identifyCodeLabel.Size = new Size(56, 14);
        this.identifyCodeLabel.TabIndex = 16;
        this.identifyCodeLabel.Text = "IdentifyCode：";
        this.confirmButton.Location = new Point(385, 35);
        this.confirmButton.Name = "dealbtn";
        this.confirmButton.Size = new Size(75, 23);
        this.confirmButton.TabIndex = 0;
        this.confirmButton.Text = "确定";
        this.confirmButton.UseVisualStyleBackColor = true;
        this.confirmButton.Click += new EventHandler(this.ConfirmButton_Click);
        this.gridPanel.BackColor = Color.FromArgb(255, 224, 192);
        this.gridPanel.Controls.Add(this.orderGrid);
        this.gridPanel.Dock = DockStyle.Fill;
        this.gridPanel.Location = new Point(0, 131);
        this.gridPanel.Name = "panel2";
        this.gridPanel.Size = new Size(1354, 563);
        this.gridPanel.TabIndex = 1;
        this.orderGrid.BackgroundColor = Color.FromArgb(0, 9, 40);
        this.orderGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.orderGrid.Dock = DockStyle.Fill;
        this.orderGrid.Location = new Point(0, 0);
        this.orderGrid.Name = "peoplelistview";
        this.orderGrid.ReadOnly = true;
        this.orderGrid.RowTemplate.Height = 23;
        this.orderGrid.Size = new Size(1354, 563);
        this.orderGrid.TabIndex = 0;
        this.orderGrid.CellContentClick += new DataGridViewCellEventHandler(this.OrderGrid_CellContentClick);
        this.AutoScaleDimensions = new SizeF(7f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        base.ClientSize = new Size(1354, 694);
        base.Controls.Add(this.gridPanel);
        base.Controls.Add(this.topPanel);
        this.Font = new Font("微软雅黑", 10f);
        base.Icon = (Icon)resources.GetObject("$this.Icon");
        base.KeyPreview = true;
        base.Name = "FrmOrderInfo";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "FrmOrderInfo";
        base.Load += new EventHandler(this.OrderInfoForm_Load);
        base.KeyDown += new KeyEventHandler(this.OrderInfoForm_KeyDown);
        this.topPanel.ResumeLayout(false);
        this.topPanel.PerformLayout();
        this.gridPanel.ResumeLayout(false);
        ((ISupportInitialize)this.orderGrid).EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Looked up once, when the form is built; the load handler depends on it for the grid fonts.
    /// </summary>
    private readonly WeighingMainForm mainForm = Application.OpenForms["FrmMain"] as WeighingMainForm;

    private IContainer components;

    private Panel topPanel;

    private Panel gridPanel;

    private DataGridView orderGrid;

    private Button confirmButton;

    private TextBox licenseTextBox;

    private Label licenseLabel;

    private TextBox identifyCodeTextBox;

    private Label identifyCodeLabel;

    private sealed class OrderInfoHolder
    {
        public OrderInfo Order;
    }
}
