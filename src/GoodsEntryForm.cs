/*
 * A dialog for adding or editing one customer-goods record. On load it fills the customer and
 * goods lists from PresetInfo, and in edit mode it fills the fields from the stored record.
 * Choosing a customer sets the tax fields and `Tax`. Choosing goods, or typing into the goods box,
 * fills the manufacturer, origin and price; the price uses the `Tax` value from the customer
 * chosen before it. Saving checks the input and writes one CustGoodsInfoEntity, then sets
 * DialogResult so the caller knows the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// 客户货物设置编辑窗体
/// </summary>
public sealed class GoodsEntryForm : Form
{
    /// <summary>
    /// Comes from the chosen goods row's Field1, or in edit mode from the stored Field3, and is
    /// saved as Field3.
    /// </summary>
    private string field3 = string.Empty;
    /// <summary>
    /// 操作类型：0：新增，1：编辑
    /// </summary>
    public int OperationMode = 0;  
    /// <summary>
    /// Comes from the chosen customer row's Field1 and is saved as Field1; edit-mode loading does
    /// not set it directly.
    /// </summary>
    private string field1 = string.Empty;
    /// <summary>
    /// In edit mode this is parsed by BaseTypeExt.ToInt32 and used both to load the record and as
    /// the key when saving.
    /// </summary>
    public string RecordId = string.Empty;
    public string reservedCode = string.Empty;
    public string reservedName = string.Empty;
    private readonly WeighingMainForm mainFormNew = Application.OpenForms["MainFormNew_0"] as WeighingMainForm;
    /// <summary>
    /// Used for customer lookups by name; bll1 below serves goods lookups by ID.
    /// </summary>
    private PresetInfoBLL bll = new PresetInfoBLL(Weighing.PresetType.厂商);
    private PresetInfoBLL bll1 = new PresetInfoBLL(Weighing.PresetType.GoodsInfo);
    decimal Tax;//存放税率的数字

    private System.ComponentModel.IContainer components = null;
    private Panel panelMain;
    private Panel panelContent;
    private Button btnSave;
    private Button btnCancel;
    private Label lblCust;
    private TextBox lblTaxRate;
    private Label lblTaxState;
    private ComboBox cbCust;
    private TextBox txtBasePrice;
    private Label lblRate;
    private TextBox txtManufacName;
    private Label lblManufacName;
    private ComboBox cbGoodsName;
    private TextBox txtDiscoutPrice;
    private Label lblDiscountPrice;
    private Label lblGoodsName;
    private TextBox txtLocation;
    private Label lblLocation;
    private Label lblDate;
    private TextBox txtPutAway;
    private DateTimePicker cbBillStyle;

    public GoodsEntryForm()
    {
        // The controls must exist before the skin can be applied to them.
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
    }



    /// <summary>
    /// 保存客户货物信息到数据库
    /// </summary>
    private void SaveToDb(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(cbCust.Text))
        {
            MessageBox.Show(Weighing.MultiLanguage.Translate("客户单名没有填写！",string.Empty));
            return;
        }

        if (string.IsNullOrEmpty(cbGoodsName.Text))
        {
            MessageBox.Show(Weighing.MultiLanguage.Translate("货物名称没有填写！", string.Empty));
            return;
        }

        // The duplicate check runs only when adding. cbBillStyle.Text is the date formatted down
        // to the second, so it only finds a record with the same time to the second.
        if (this.OperationMode == 0)
        {

            if (CustGoodsInfoBLL.Instance.Get(c => c.Field2 == this.cbCust.Text
                && c.Field4 == cbGoodsName.Text 
                && c.Field9 == cbBillStyle.Text) != null)
            {
                MessageBox.Show(Weighing.MultiLanguage.Translate("客户单名，货物名称，结算方式已存在！",string.Empty));
                return;
            }
        }


        string strGoodsName = string.Empty;
        // A "#" at position 0 does not count, so the whole text is kept. "SOLMEREN#12" is saved as
        // "SOLMEREN", and "#12" stays "#12".
        if (cbGoodsName.Text.IndexOf("#") > 0)
        {
            strGoodsName = cbGoodsName.Text.Substring(0, cbGoodsName.Text.IndexOf("#"));
        }
        else
        {
            strGoodsName = cbGoodsName.Text;
        }
        CustGoodsInfoEntity entity = new CustGoodsInfoEntity();
        entity.Field1 = field1;
        entity.Field2 = cbCust.Text;
        entity.Field3 = field3;
        entity.Field4 = strGoodsName;
        entity.Field5 = lblTaxRate.Text;//是否含税
        entity.Field6 = txtBasePrice.Text;//税率
        entity.Field7 = txtDiscoutPrice.Text;// 折后价格
        entity.Field8 = txtManufacName.Text;// 厂家
        entity.Field9 = cbBillStyle.Text;
        entity.Field10 = txtLocation.Text;//产地
        entity.Field11 = UserLoginManager.UserName;//创建人
        // A new timestamp is written on every save, so an edit replaces the creation time.
        entity.Field12 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//创建时间

        // Saving with a null key adds a row. Any mode other than 0 saves with the parsed RecordId
        // as the key.
        if (OperationMode == 0)
        {
            CustGoodsInfoBLL.Instance.Save(entity, null);
        }
        else
        {
            CustGoodsInfoBLL.Instance.Save(entity, BaseTypeExt.ToInt32(RecordId));
        }
        // Setting DialogResult closes the modal dialog and reports OK to the caller.
        DialogResult = DialogResult.OK;
    }

    //关闭
    private void CloseForm(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        this.Close();
    }

    private void GoodsEntryForm_Load(object sender, EventArgs e)
    {
        //必须先语言配置
        MultiLanguage.Translate(this.Name, this, true);

        LoadPresetInfo();

        if (OperationMode == 1)
        {
            // A hidden text box keeps the record id.
            txtPutAway.Text = this.RecordId;



            // Customer and goods are locked, so an edit cannot change the fields the duplicate
            // check uses.
            cbCust.Enabled = false;
            cbGoodsName.Enabled = false;


            // If no record has this ID, the fields stay blank and the dialog still opens.
            var entity = CustGoodsInfoBLL.Instance.Get(c => c.ID == BaseTypeExt.ToInt32(this.RecordId));
            if (entity != null)
            {
                field3 = entity.Field3;
                cbCust.Text = entity.Field2;
                lblTaxRate.Text = entity.Field5;
                txtBasePrice.Text = entity.Field6;
                cbGoodsName.Text = entity.Field4;
                txtDiscoutPrice.Text = entity.Field7;
                txtManufacName.Text = entity.Field8;
                cbBillStyle.Text = entity.Field9;
                txtLocation.Text = entity.Field10;
            }
        }

    }

    /// <summary>
    /// 加载客户信息
    /// </summary>
    private void LoadPresetInfo()
    {
        // The customer list uses Field2 as both display text and value, and its Text is cleared so
        // that nothing looks selected at first.
        string sql = "select * from PresetInfo where FromType=2";
        DataTable dtCustomer = bll.GetDataTable(sql);
        cbCust.DataSource = dtCustomer;
        cbCust.DisplayMember = "Field2";
        cbCust.ValueMember = "Field2";
        cbCust.Text = string.Empty;

        sql = "select * from PresetInfo where FromType=3";

        // The goods list shows Field3 and keeps the row ID as its value, which
        // cbGoodsName_SelectedIndexChanged reads back.
        DataTable dtGoodsInfo = bll1.GetDataTable(sql);
        cbGoodsName.DataSource = dtGoodsInfo;
        cbGoodsName.DisplayMember = "Field3";
        cbGoodsName.ValueMember = "ID";
        cbGoodsName.Text = string.Empty;

    }


    //选择客户名称自动匹配
    private void cbCust_SelectedIndexChanged(object sender, EventArgs e)
    {
        string custName = cbCust.Text.Trim();
        // The "请选择" placeholder entry does not trigger a lookup.
        if (string.Compare(custName, "请选择") == 0)
            return;

        try
        {
            var entity = bll.Get(c => c.Field2 == custName);
            if (entity != null)
            {
                field1 = entity.Field1;
                txtBasePrice.Text = entity.Field3;
                // A text that cannot be parsed falls back to 0. For example, "13" gives Tax 13 and
                // shows 含税, while "" gives 0 and shows 不使用.
                Tax = Utils.StrToDecimal(entity.Field3, 0);
                if (Tax > 0)
                {
                    lblTaxRate.Text = "含税";
                }
                else
                {
                    lblTaxRate.Text = "不使用";
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private void cbGoodsName_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Returns when no bound row is selected.
        if (cbGoodsName.SelectedValue == null)
            return;
        string pinyin = cbGoodsName.Text.Trim();
        if (string.Compare(pinyin, "请选择") == 0 || string.Compare(cbGoodsName.SelectedValue.ToString(), "请选择") == 0)
            return;
        try
        {
            int id = BaseTypeExt.ToInt32(cbGoodsName.SelectedValue);
            var infoEntity = bll1.Get(c => c.ID == id);
            if (infoEntity != null)
            {
                field3 = infoEntity.Field1;
                txtManufacName.Text = infoEntity.Field4;//厂商
                txtLocation.Text = infoEntity.Field3;
                // This value is replaced at the price lookup below; GetValueOrDefault turns a
                // missing price into 0.
                decimal price = Utils.StrToDecimal(infoEntity.Field4, 0);
                string fromeName = string.Empty;
                var entity1 = bll.Get(c => c.Field2 == this.cbCust.Text);
                if (entity1 != null)
                {
                    fromeName = entity1.Field1;
                }
                string sdate = infoEntity.Field1;
                price = CustGoodsInfoBLL.Instance.GetCustGoodsPrice(fromeName, sdate).GetValueOrDefault();
                // The price is scaled by Tax as a percentage. For example, price 200 and Tax 13
                // give 200 × 13 / 100 = 26. When Tax is 0 or less, the price is shown unchanged.
                if (Tax > 0)
                {
                    txtDiscoutPrice.Text = (price * Tax / 100).ToString();
                }
                else
                {
                    txtDiscoutPrice.Text = price.ToString();
                }
            }


        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private void cbGoodsName_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Each key press rebinds the list to rows whose Field2 contains the text typed so far.
        // The list from LoadPresetInfo is replaced.
        if (char.IsControl(e.KeyChar))
            return;
        // Builds the text as it will look after this key: the selection is replaced by the key.
        // For example, "ab" with caret 1, selection length 1 and key 'x' gives "ax".
        int selStart = cbGoodsName.SelectionStart;
        string typed = cbGoodsName.Text.Remove(selStart, cbGoodsName.SelectionLength).Insert(selStart, e.KeyChar.ToString());
        cbGoodsName.DataSource = null;
        // Single quotes are doubled so the text stays inside the SQL string literal.
        string sqlValue = typed.Replace("'", "''");
        string sqlGoodsName =
        "select ID, Field1, Field1 + '-' + Field3 as Field3 from  PresetInfo where FromType=3 and Field2 LIKE '%" + sqlValue + "%';";
        DataTable dtGoodsInfo = bll1.GetDataTable(sqlGoodsName);
        cbGoodsName.DataSource = dtGoodsInfo;
        cbGoodsName.DisplayMember = "Field3";
        cbGoodsName.ValueMember = "ID";
        // Rebinding changes the box text, so the typed text is put back and the caret is moved
        // just past the new character.
        cbGoodsName.Text = typed;
        cbGoodsName.SelectionStart = selStart + 1;
        // Marks the key as handled so the combo box does not insert the character a second time.
        e.Handled = true;
    }

    private void GoodsEntryForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so Escape reaches the form even while a control has focus.
        if (e.KeyCode == Keys.Escape)
        {
            this.Close();
        }
    }

    /// <summary>
    /// Releases the designer container's components before the base Form cleanup.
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
    /// Builds the layout. The customer box is DropDownList, so a customer can only be picked from
    /// the list, while the goods box is editable with MaxLength 10. The date picker's custom format
    /// is the text that is saved and checked for duplicates. The form's Name here is the key that
    /// Load passes to MultiLanguage.Translate.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelMain = new System.Windows.Forms.Panel();
        this.panelContent = new System.Windows.Forms.Panel();
        this.txtPutAway = new System.Windows.Forms.TextBox();
        this.txtLocation = new System.Windows.Forms.TextBox();
        this.lblLocation = new System.Windows.Forms.Label();
        this.lblDate = new System.Windows.Forms.Label();
        this.txtManufacName = new System.Windows.Forms.TextBox();
        this.lblManufacName = new System.Windows.Forms.Label();
        this.cbGoodsName = new System.Windows.Forms.ComboBox();
        this.txtDiscoutPrice = new System.Windows.Forms.TextBox();
        this.lblDiscountPrice = new System.Windows.Forms.Label();
        this.lblGoodsName = new System.Windows.Forms.Label();
        this.txtBasePrice = new System.Windows.Forms.TextBox();
        this.lblRate = new System.Windows.Forms.Label();
        this.cbCust = new System.Windows.Forms.ComboBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.lblTaxRate = new System.Windows.Forms.TextBox();
        this.lblTaxState = new System.Windows.Forms.Label();
        this.lblCust = new System.Windows.Forms.Label();
        this.btnSave = new System.Windows.Forms.Button();
        this.cbBillStyle = new System.Windows.Forms.DateTimePicker();
        this.panelMain.SuspendLayout();
        this.panelContent.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.panelContent);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 0);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new System.Drawing.Size(732, 360);
        this.panelMain.TabIndex = 0;
        // 
        // panelContent
        // 
        this.panelContent.Controls.Add(this.cbBillStyle);
        this.panelContent.Controls.Add(this.txtPutAway);
        this.panelContent.Controls.Add(this.txtLocation);
        this.panelContent.Controls.Add(this.lblLocation);
        this.panelContent.Controls.Add(this.lblDate);
        this.panelContent.Controls.Add(this.txtManufacName);
        this.panelContent.Controls.Add(this.lblManufacName);
        this.panelContent.Controls.Add(this.cbGoodsName);
        this.panelContent.Controls.Add(this.txtDiscoutPrice);
        this.panelContent.Controls.Add(this.lblDiscountPrice);
        this.panelContent.Controls.Add(this.lblGoodsName);
        this.panelContent.Controls.Add(this.txtBasePrice);
        this.panelContent.Controls.Add(this.lblRate);
        this.panelContent.Controls.Add(this.cbCust);
        this.panelContent.Controls.Add(this.btnCancel);
        this.panelContent.Controls.Add(this.lblTaxRate);
        this.panelContent.Controls.Add(this.lblTaxState);
        this.panelContent.Controls.Add(this.lblCust);
        this.panelContent.Controls.Add(this.btnSave);
        this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelContent.Location = new System.Drawing.Point(0, 0);
        this.panelContent.Name = "panelContent";
        this.panelContent.Size = new System.Drawing.Size(732, 360);
        this.panelContent.TabIndex = 2;
        // 
        // txtPutAway
        // 
        this.txtPutAway.Location = new System.Drawing.Point(101, 145);
        this.txtPutAway.Name = "txtPutAway";
        this.txtPutAway.Size = new System.Drawing.Size(100, 21);
        this.txtPutAway.TabIndex = 33;
        this.txtPutAway.Visible = false;
        // 
        // txtLocation
        // 
        this.txtLocation.BackColor = System.Drawing.Color.Silver;
        this.txtLocation.Enabled = false;
        this.txtLocation.Location = new System.Drawing.Point(470, 181);
        this.txtLocation.Name = "txtLocation";
        this.txtLocation.Size = new System.Drawing.Size(227, 21);
        this.txtLocation.TabIndex = 31;
        this.txtLocation.Visible = false;
        // 
        // lblLocation
        // 
        this.lblLocation.AutoSize = true;
        this.lblLocation.BackColor = System.Drawing.Color.Transparent;
        this.lblLocation.ForeColor = System.Drawing.Color.White;
        this.lblLocation.Location = new System.Drawing.Point(430, 184);
        this.lblLocation.Name = "lblLocation";
        this.lblLocation.Size = new System.Drawing.Size(35, 12);
        this.lblLocation.TabIndex = 32;
        this.lblLocation.Text = "产地：";
        this.lblLocation.Visible = false;
        // 
        // lblDate
        // 
        this.lblDate.AutoSize = true;
        this.lblDate.BackColor = System.Drawing.Color.Transparent;
        this.lblDate.ForeColor = System.Drawing.Color.White;
        this.lblDate.Location = new System.Drawing.Point(406, 145);
        this.lblDate.Name = "lblDate";
        this.lblDate.Size = new System.Drawing.Size(59, 12);
        this.lblDate.TabIndex = 30;
        this.lblDate.Text = "结算日期：";
        // 
        // txtManufacName
        // 
        this.txtManufacName.BackColor = System.Drawing.Color.Silver;
        this.txtManufacName.Enabled = false;
        this.txtManufacName.Location = new System.Drawing.Point(470, 103);
        this.txtManufacName.Name = "txtManufacName";
        this.txtManufacName.Size = new System.Drawing.Size(227, 21);
        this.txtManufacName.TabIndex = 27;
        // 
        // lblManufacName
        // 
        this.lblManufacName.AutoSize = true;
        this.lblManufacName.BackColor = System.Drawing.Color.Transparent;
        this.lblManufacName.ForeColor = System.Drawing.Color.White;
        this.lblManufacName.Location = new System.Drawing.Point(394, 106);
        this.lblManufacName.Name = "lblManufacName";
        this.lblManufacName.Size = new System.Drawing.Size(71, 12);
        this.lblManufacName.TabIndex = 28;
        this.lblManufacName.Text = "厂家名称：";
        // 
        // cbGoodsName
        // 
        this.cbGoodsName.FormattingEnabled = true;
        this.cbGoodsName.IntegralHeight = false;
        this.cbGoodsName.Location = new System.Drawing.Point(470, 32);
        this.cbGoodsName.MaxLength = 10;
        this.cbGoodsName.Name = "cbGoodsName";
        this.cbGoodsName.Size = new System.Drawing.Size(227, 20);
        this.cbGoodsName.TabIndex = 26;
        this.cbGoodsName.SelectedIndexChanged += new System.EventHandler(this.cbGoodsName_SelectedIndexChanged);
        this.cbGoodsName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbGoodsName_KeyPress);
        // 
        // txtDiscoutPrice
        // 
        this.txtDiscoutPrice.Location = new System.Drawing.Point(470, 66);
        this.txtDiscoutPrice.Name = "txtDiscoutPrice";
        this.txtDiscoutPrice.Size = new System.Drawing.Size(227, 21);
        this.txtDiscoutPrice.TabIndex = 23;
        // 
        // lblDiscountPrice
        // 
        this.lblDiscountPrice.AutoSize = true;
        this.lblDiscountPrice.BackColor = System.Drawing.Color.Transparent;
        this.lblDiscountPrice.ForeColor = System.Drawing.Color.White;
        this.lblDiscountPrice.Location = new System.Drawing.Point(406, 69);
        this.lblDiscountPrice.Name = "lblDiscountPrice";
        this.lblDiscountPrice.Size = new System.Drawing.Size(59, 12);
        this.lblDiscountPrice.TabIndex = 25;
        this.lblDiscountPrice.Text = "折后价格：";
        // 
        // lblGoodsName
        // 
        this.lblGoodsName.AutoSize = true;
        this.lblGoodsName.BackColor = System.Drawing.Color.Transparent;
        this.lblGoodsName.ForeColor = System.Drawing.Color.White;
        this.lblGoodsName.Location = new System.Drawing.Point(406, 35);
        this.lblGoodsName.Name = "lblGoodsName";
        this.lblGoodsName.Size = new System.Drawing.Size(59, 12);
        this.lblGoodsName.TabIndex = 24;
        this.lblGoodsName.Text = "货物名称：";
        // 
        // txtBasePrice
        // 
        this.txtBasePrice.BackColor = System.Drawing.Color.Silver;
        this.txtBasePrice.Enabled = false;
        this.txtBasePrice.Location = new System.Drawing.Point(101, 103);
        this.txtBasePrice.Name = "txtBasePrice";
        this.txtBasePrice.Size = new System.Drawing.Size(227, 21);
        this.txtBasePrice.TabIndex = 21;
        // 
        // lblRate
        // 
        this.lblRate.AutoSize = true;
        this.lblRate.BackColor = System.Drawing.Color.Transparent;
        this.lblRate.ForeColor = System.Drawing.Color.White;
        this.lblRate.Location = new System.Drawing.Point(61, 106);
        this.lblRate.Name = "lblRate";
        this.lblRate.Size = new System.Drawing.Size(35, 12);
        this.lblRate.TabIndex = 22;
        this.lblRate.Text = "税率：";
        // 
        // cbCust
        // 
        this.cbCust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCust.FormattingEnabled = true;
        this.cbCust.IntegralHeight = false;
        this.cbCust.Location = new System.Drawing.Point(101, 32);
        this.cbCust.MaxLength = 10;
        this.cbCust.Name = "cbCust";
        this.cbCust.Size = new System.Drawing.Size(227, 20);
        this.cbCust.TabIndex = 20;
        this.cbCust.SelectedIndexChanged += new System.EventHandler(this.cbCust_SelectedIndexChanged);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(334, 296);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 19;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.CloseForm);
        // 
        // lblTaxRate
        // 
        this.lblTaxRate.BackColor = System.Drawing.Color.Silver;
        this.lblTaxRate.Enabled = false;
        this.lblTaxRate.Location = new System.Drawing.Point(101, 66);
        this.lblTaxRate.Name = "lblTaxRate";
        this.lblTaxRate.Size = new System.Drawing.Size(227, 21);
        this.lblTaxRate.TabIndex = 0;
        // 
        // lblTaxState
        // 
        this.lblTaxState.AutoSize = true;
        this.lblTaxState.BackColor = System.Drawing.Color.Transparent;
        this.lblTaxState.ForeColor = System.Drawing.Color.White;
        this.lblTaxState.Location = new System.Drawing.Point(37, 69);
        this.lblTaxState.Name = "lblTaxState";
        this.lblTaxState.Size = new System.Drawing.Size(59, 12);
        this.lblTaxState.TabIndex = 18;
        this.lblTaxState.Text = "是否含税：";
        // 
        // lblCust
        // 
        this.lblCust.AutoSize = true;
        this.lblCust.BackColor = System.Drawing.Color.Transparent;
        this.lblCust.ForeColor = System.Drawing.Color.White;
        this.lblCust.Location = new System.Drawing.Point(37, 35);
        this.lblCust.Name = "lblCust";
        this.lblCust.Size = new System.Drawing.Size(59, 12);
        this.lblCust.TabIndex = 16;
        this.lblCust.Text = "客户单名：";
        // 
        // btnSave
        // 
        this.btnSave.Location = new System.Drawing.Point(234, 296);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(75, 23);
        this.btnSave.TabIndex = 0;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.SaveToDb);
        // 
        // cbBillStyle
        // 
        this.cbBillStyle.CustomFormat = "yyyy-MM-dd HH:mm:ss";
        this.cbBillStyle.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.cbBillStyle.Location = new System.Drawing.Point(470, 139);
        this.cbBillStyle.Name = "cbBillStyle";
        this.cbBillStyle.Size = new System.Drawing.Size(227, 21);
        this.cbBillStyle.TabIndex = 34;
        // 
        // GoodsEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(732, 360);
        this.Controls.Add(this.panelMain);
        this.KeyPreview = true;
        this.Name = "CustGoodsInfoOperationDlg";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "客户货物设置";
        this.Load += new System.EventHandler(this.GoodsEntryForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoodsEntryForm_KeyDown);
        this.panelMain.ResumeLayout(false);
        this.panelContent.ResumeLayout(false);
        this.panelContent.PerformLayout();
        this.ResumeLayout(false);
    }
}
