/*
 * Creates or edits one order_info order in a dialog. The caller first sets the mode with
 * SetEditMode (0 creates, any other value edits). For an edit it also passes the order's serial
 * number through SetExtraNote. On Load the form fills its combo boxes from preset lists, then
 * either proposes a time-based serial number or loads the stored order. Save checks the inputs,
 * then inserts a new entity through order_infoBLL or runs a built UPDATE statement. On success it
 * flags the cached order_info field definitions for refresh and re-runs the owner form's search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
///  新建 编辑/ 订单
/// </summary>
public sealed class OrderEditForm : Form
{
	#region 变量申明
	private IContainer components;
	private Panel panel1;
	private Panel panel2;
	private Button btnSave;
	private Button btnCancel;
	private Label label4;
	private Label label3;
	private ComboBox Cboconsigner;
	private ComboBox cbovariety;
	private TextBox txtserial_number;

	private Label label2;
	private ComboBox cboSpecification;
	private Label lblweight;

	/// <summary>
	/// Holds the ordered quantity in both modes and is the only box with a key filter (UpdateData)
	/// and a leave check (UpdateDataLeave).
	/// </summary>
	private TextBox txtModifyWeight;

	private Label label7;
	private Label label8;
	private RichTextBox txtMemo1;
	private ComboBox cboDefaultPound;
	private Label label5;
	private Button btnSearch;
	private ComboBox ddlconsignee;
	private Label label6;
	/// <summary>
	/// Save stores these extra inputs in memo columns: cboLicense to memo14, cboSeller to memo11,
	/// ddlmemo2 to memo12, ddlmemo1 to memo13 and txtDriver to memo10.
	/// </summary>
	private ComboBox cboLicense;
	private Label label9;
	private TextBox txtDriver;
	private Label label10;
	private ComboBox cboSeller;
	private Label label11;
	private ComboBox ddlmemo1;
	private Label label12;
	private ComboBox ddlmemo2;
	private Label label13;

	/// <summary>
	/// 修改前的订单数量，保存时换算为数量变化量
	/// </summary>
	private decimal _QuantityChanged;
	/// <summary>
	/// 修改订单所选择单据的剩余数量
	/// </summary>
	private decimal _OldOrderSurplus;

	/// <summary>
	/// 所选订单的状态
	/// </summary>
	private string _ModifyOrderStatus = string.Empty;

	/// <summary>
	/// 称重主界面句柄
	/// </summary>
	private readonly WeighingMainForm _CurrRealFrmWeighing = Application.OpenForms[Weighing.WayForms.FormName.FrmMain] as WeighingMainForm;

	/// <summary>
	/// 磅类型,用于显示
	/// </summary>
	private Dictionary<int, string> d_poundType = new Dictionary<int, string>() { { 1, MultiLanguage.Translate("maozhong") }, { 2, MultiLanguage.Translate("pizhong") } };

	/// <summary>
	/// One preset source per combo box; BindBaseInfo shows PresetName and uses id as the value, and
	/// Save reads that id back as the stored code.
	/// </summary>
	private PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.供货单位);
	private PresetInfoBLL presetOwnerBll = new PresetInfoBLL(PresetType.收货单位);
	private PresetInfoBLL presetMaterialBll = new PresetInfoBLL(PresetType.物料名称);
	private PresetInfoBLL presetSpecBll = new PresetInfoBLL(PresetType.物料规格);
	private PresetInfoBLL presetExt2Bll = new PresetInfoBLL(PresetType.自定义19);
	private PresetInfoBLL presetDescBll = new PresetInfoBLL(PresetType.驾驶员);
	private PresetInfoBLL presetExt3Bll = new PresetInfoBLL(PresetType.自定义16);
	private PresetInfoBLL presetExt4Bll = new PresetInfoBLL(PresetType.自定义17);

	#endregion

	/// <summary>
	/// Delegates with a null color style; the other constructor does not read that argument.
	/// </summary>
	public OrderEditForm() : this(null)
	{

	}

	public OrderEditForm(Dictionary<string, Color> colorStyle)
	{
		InitializeComponent();
		// Runs after InitializeComponent, once every control of the form exists.
		SkinManager.ApplySkin(this, true);
	}

	/// <summary>
	/// 待编辑订单的单号
	/// </summary>
	private string Status { get; set; }

	/// <summary>
	/// 类型，0 新建 非0 编辑
	/// </summary>
	private int Optype { get; set; }

	/// <summary>
	/// Status holds the serial number of the order to edit. Load passes it to InitializingData and
	/// Save puts it in the UPDATE's WHERE clause, so set it before showing the form in edit mode.
	/// </summary>
	public string GetExtraNote()
	{
		return Status;
	}

	public void SetExtraNote(string val)
	{
		Status = val;
	}

	/// <summary>
	/// Optype 0 means create and any other value means edit; Load and Save both branch on it, so it
	/// must be set before the form loads.
	/// </summary>
	public int GetEditMode()
	{
		return Optype;
	}

	public void SetEditMode(int val)
	{
		Optype = val;
	}

	/// <summary>
	/// 文本值用于SQL字符串时转义单引号
	/// </summary>
	private static string SqlText(string value)
	{
		// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. a'b
		// becomes a''b; null gives an empty string.
		return value == null ? string.Empty : value.Replace("'", "''");
	}

	/// <summary>
	/// 确认新建或编辑磅单
	/// </summary>
	private void Save(object sender, EventArgs e)
	{
		// Required inputs are checked in this order; the first empty one shows its message and
		// ends the save with nothing written.
		if (string.IsNullOrEmpty(this.txtserial_number.Text))
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruyunshudanhao"));
			return;
		}
		if (string.IsNullOrEmpty(this.cboDefaultPound.Text))
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruhuoyunhao"));
			return;
		}
		if (string.IsNullOrEmpty(this.Cboconsigner.Text))
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruwuliaomingcheng"));
			return;
		}
		if (string.IsNullOrEmpty(this.cbovariety.Text))
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruhuoyunzhe"));
			return;
		}
		if (string.IsNullOrEmpty(this.txtModifyWeight.Text))
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruyundansinaixiae"));
			return;
		}

		// Rejects a quantity whose trimmed text ends in a minus sign, e.g. "12-", because the key
		// filter lets one '-' in at any position.
		if (string.Compare(this.txtModifyWeight.Text.Trim().Substring(this.txtModifyWeight.Text.Trim().Length - 1, 1), "-") == 0)
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruzhengquandeyunshuliang"));
			return;
		}

		int i_meterialID = 0;
		int result = 0;
		string s_execSql = string.Empty;

		// The pound type must be picked from the list; typed text alone leaves SelectedItem null,
		// and the cast below needs an Item.
		if (cboDefaultPound.SelectedItem == null)
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruhuoyunhao"));
			return;
		}
		int typePound = ((Item)cboDefaultPound.SelectedItem).Value;
		// Each code is its combo box's SelectedValue (the preset id), or empty when the text
		// matches no chosen list entry.
		var consigneeCode = Cboconsigner.SelectedValue == null ? string.Empty : Cboconsigner.SelectedValue.ToString();
		var consignerCode = ddlconsignee.SelectedValue == null ? string.Empty : ddlconsignee.SelectedValue.ToString();
		var varietyCode = cbovariety.SelectedValue == null ? string.Empty : cbovariety.SelectedValue.ToString();
		var specificationCode = cboSpecification.SelectedValue == null ? String.Empty : cboSpecification.SelectedValue.ToString();
		var licenseNo = cboLicense.Text.Trim();
		var driver = cboSeller.Text.Trim();
		var seller = ddlmemo2.Text.Trim();
		var sealCode = ddlmemo1.Text.Trim();

		if (Optype == 0)
		{
			// The new id is the current maximum plus one, e.g. a maximum of 41 gives 42.
			i_meterialID = order_infoBLL.Instance.GetMaxId(EntityNameEnum.order_info.ToString(), string.Empty);
			var entity = new Weighing.Entity.order_infoEntity();
			entity.Create();
			entity.id = i_meterialID + 1;
			entity.serial_number = txtserial_number.Text;
			entity.pound_type = typePound.ToString();
			entity.consignee_code = consigneeCode;
			entity.consignee = Cboconsigner.Text;
			entity.consigner_code = consignerCode;
			entity.consigner = ddlconsignee.Text;
			entity.variety_code = varietyCode;
			entity.variety = cbovariety.Text;
			entity.specification_code = specificationCode;
			entity.specification = cboSpecification.Text;
			entity.order_quantity = this.txtModifyWeight.Text.ToDecimal();
			entity.memo10 = this.txtDriver.Text;
			// A new order starts with its surplus equal to the ordered quantity and status 0.
			entity.surplus_quantity = this.txtModifyWeight.Text.ToDecimal();
			entity.status = 0;
			entity.memo1 = txtMemo1.Text.Trim();
			entity.created_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			entity.memo14 = licenseNo;
			entity.memo11 = driver;
			entity.memo12 = seller;
			entity.memo13 = sealCode;
			result = order_infoBLL.Instance.Save(entity, null);
		}
		else
		{
			decimal d;
			decimal.TryParse(this.txtModifyWeight.Text.Trim(), out d);
			typePound = ((Item)cboDefaultPound.SelectedItem).Value;
			// _QuantityChanged arrives holding the original quantity from InitializingData and
			// becomes the difference here. E.g. original 100 and new 120 give 20, so with an old
			// surplus of 30 the saved surplus is 50. Text that does not parse makes d 0.
			_QuantityChanged = d - _QuantityChanged;
			// Text values pass through SqlText, while the pound type and surplus are numbers
			// turned into text. The WHERE clause updates every row whose serial_number equals
			// Status.
			s_execSql = "UPDATE [order_info] SET [pound_type] = '" + typePound.ToString()
				+ "',[consignee_code] = '" + SqlText(consigneeCode) + "',[consignee] = '" + SqlText(Cboconsigner.Text.Trim())
				+ "',[consigner_code] = '" + SqlText(consignerCode) + "',[consigner] = '" + SqlText(ddlconsignee.Text.Trim())
				+ "',[variety_code] = '" + SqlText(varietyCode) + "',[variety] = '" + SqlText(cbovariety.Text.Trim())
				+ "',[specification_code] = '" + SqlText(specificationCode) + "',[specification] = '" + SqlText(cboSpecification.Text.Trim())
				+ "',[order_quantity] = '" + SqlText(this.txtModifyWeight.Text.Trim()) + "',memo10='" + SqlText(this.txtDriver.Text.Trim()) + "',[surplus_quantity] = '"
				+ (this._OldOrderSurplus + this._QuantityChanged).ToString() + "',[memo1] = '"
				+ SqlText(txtMemo1.Text.Trim()) + "',modified_time  = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
				+ "',memo14 = '" + SqlText(licenseNo) + "',memo11 = '" + SqlText(driver) + "',memo12 = '" + SqlText(seller) + "',memo13 = '" + SqlText(sealCode) + "' WHERE [serial_number] = '" + SqlText(Status.Trim()) + "'";
			// Save treats a result above 0 as success.
			result = order_infoBLL.Instance.Execute(s_execSql);
		}

		if (result > 0)
		{
			MessageBox.Show(MultiLanguage.Translate("dandansavesuccess"));
			// Marks the cached order_info field definition for refresh, then re-runs the search of
			// the owner, which the cast expects to be an OrderQueryForm.
			var obj = FieldDefinitionCache.GetFieldDefinitions().FirstOrDefault(st => st.DBName.Equals(EntityNameEnum.order_info.ToString()));
			if (obj != null)
			{
				obj.IsRefresh = true;
			}
			(Owner as OrderQueryForm).Search(null, null);
		}
		// Set whether or not rows were reported, so a form shown modally closes with OK after any
		// save that got past the checks.
		DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// 取消新增或编辑磅单
	/// </summary>
	private void btnCancel_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}

	private void FrmOrderAdd_Load(object sender, EventArgs e)
	{
		// Must run first so the pound types and preset lists exist before InitializingData sets
		// their text.
		BindBaseInfo();
		//新增修改订单界面初始化显示数据

		if (Optype == 0)
		{
			string tiem = string.Empty;
			// A new order's serial number defaults to the local time as fourteen digits in
			// yyyyMMddHHmmss form.
			tiem = DateTime.Now.ToString("yyyyMMddHHmmss");
			txtserial_number.Text = tiem.Trim();
		}
		else
		{
			InitializingData(Status);
			// In edit mode the serial number is locked because Save uses Status, not this box, to
			// find the row.
			txtserial_number.ReadOnly = true;
			txtserial_number.BackColor = Color.Silver;
		}

		MultiLanguage.Translate(this.Name, this, true);
	}

	/// <summary>
	/// 用订单单号初始化订单，订单修改
	/// </summary>
	/// <param name="id"></param>
	private void InitializingData(string id)
	{
		try
		{
			// Looks the order up by serial number; with no match the form stays as BindBaseInfo
			// left it.
			var entity = order_infoBLL.Instance.Get(e => e.serial_number == id);
			if (entity != null)
			{
				this.txtserial_number.Text = entity.serial_number;
				// pound_type is stored as text and converted to pick its label. Non-numeric text
				// or a value other than 1 or 2 throws, which the catch reports, and the fields
				// below stay unfilled.
				cboDefaultPound.SelectedItem = new Item(d_poundType[Convert.ToInt32(entity.pound_type)], Convert.ToInt32(entity.pound_type));
				cboDefaultPound.Text = this.d_poundType[Convert.ToInt32(entity.pound_type)];
				this.txtModifyWeight.Text = entity.order_quantity.ToString();
				this.txtMemo1.Text = entity.memo1;
				this.ddlconsignee.Text = entity.consigner;
				this.Cboconsigner.Text = entity.consignee;
				this.cbovariety.Text = entity.variety;
				cboSpecification.Text = entity.specification;
				cboDefaultPound.Text = this.d_poundType[int.Parse(entity.pound_type)];
				this.cboLicense.Text = entity.memo14;
				this.cboSeller.Text = entity.memo11;
				this.ddlmemo2.Text = entity.memo12;
				this.ddlmemo1.Text = entity.memo13;
				this.txtDriver.Text = entity.memo10;

				if (Optype != 0)
				{
					//如果是修改订单：得到原订单的总量、剩余量、订单的状态
					_QuantityChanged = entity.order_quantity.ToDecimal();
					_OldOrderSurplus = entity.surplus_quantity.ToDecimal();
					_ModifyOrderStatus = entity.status.ToString();
				}

			}
		}
		catch (Exception exception)
		{
			MessageBox.Show(exception.Message);
		}
	}

	private void BindBaseInfo()
	{
		try
		{
			//供货单位
			var consignerList = presetInfoBll.GetList();
			// Each combo box is bound the same way; clearing Text afterwards removes the first
			// entry that binding selects.
			ddlconsignee.DataSource = consignerList;
			ddlconsignee.DisplayMember = "PresetName";
			ddlconsignee.ValueMember = "id";
			ddlconsignee.Text = string.Empty;
			//收货单位
			var consigneeList = presetOwnerBll.GetList();
			Cboconsigner.DataSource = consigneeList;
			Cboconsigner.DisplayMember = "PresetName";
			Cboconsigner.ValueMember = "id";
			Cboconsigner.Text = string.Empty;

			var licenseList = presetExt2Bll.GetList();
			cboLicense.DataSource = licenseList;
			cboLicense.DisplayMember = "PresetName";
			cboLicense.ValueMember = "id";
			cboLicense.Text = string.Empty;

			var driverList = presetDescBll.GetList();
			cboSeller.DataSource = driverList;
			cboSeller.DisplayMember = "PresetName";
			cboSeller.ValueMember = "id";
			cboSeller.Text = string.Empty;

			var ext2List = presetExt3Bll.GetList();
			ddlmemo2.DataSource = ext2List;
			ddlmemo2.DisplayMember = "PresetName";
			ddlmemo2.ValueMember = "id";
			ddlmemo2.Text = string.Empty;

			var ext3List = presetExt4Bll.GetList();
			ddlmemo1.DataSource = ext3List;
			ddlmemo1.DisplayMember = "PresetName";
			ddlmemo1.ValueMember = "id";
			ddlmemo1.Text = string.Empty;

			var varietyList = presetMaterialBll.GetList();
			cbovariety.DataSource = varietyList;
			cbovariety.DisplayMember = "PresetName";
			cbovariety.ValueMember = "id";
			cbovariety.Text = string.Empty;

			var specList = presetSpecBll.GetList();
			cboSpecification.DataSource = specList;
			cboSpecification.DisplayMember = "PresetName";
			cboSpecification.ValueMember = "id";
			cboSpecification.Text = string.Empty;

			// Each item's Value is the dictionary key (1 or 2), which Save stores as pound_type.
			foreach (var item in d_poundType)
			{
				//磅类型
				this.cboDefaultPound.Items.Add(new Item(item.Value, item.Key));
			}


		}
		catch (Exception exception)
		{
			MessageBox.Show(exception.Message);
		}
	}

	/// <summary>
	/// Filters quantity keystrokes: digits, backspace (8), one '.' and one '-' pass and all other
	/// characters are dropped. E.g. with "1.5" already typed, a second '.' is blocked.
	/// </summary>
	private void UpdateData(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '.' && this.txtModifyWeight.Text.IndexOf(".") != -1)
			e.Handled = true;
		if (e.KeyChar == '-' && this.txtModifyWeight.Text.IndexOf("-") != -1)
			e.Handled = true;
		if ((e.KeyChar < '0' || e.KeyChar > '9'))
			if (e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != 8)
				e.Handled = true;
	}
	/// <summary>
	/// 修改订单数量失去焦点时的判断事件
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void UpdateDataLeave(object sender, EventArgs e)
	{
		// Only in edit mode with stored status "2": warns when the new quantity is below the
		// original surplus, e.g. surplus 30 and new 25. It only shows a message and keeps the
		// entry.
		if (Optype != 0 && string.Compare(_ModifyOrderStatus.Trim(), "2") == 0)
		{
			decimal d_ModifyWeight = 0;
			decimal.TryParse(this.txtModifyWeight.Text.Trim(), out d_ModifyWeight);
			if (d_ModifyWeight < _OldOrderSurplus)
			{
				MessageBox.Show(MultiLanguage.Translate("yundanbuyunxuxiugai"));
			}
		}
	}

	private void FrmOrderAdd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Works from any control because the designer sets KeyPreview to true.
		if (e.KeyCode == Keys.Escape)
		{
			this.Close();
		}
	}

	private void btnSearch_Click(object sender, EventArgs e)
	{
		// Opens the detail window for the serial number in the box, without blocking this form.
		string serNo = txtserial_number.Text;
		if (string.IsNullOrEmpty(serNo))
		{
			MessageBox.Show(MultiLanguage.Translate("qingshuruyunshudanhao"));
			return;
		}
		OrderCarDetailForm frmorder = new OrderCarDetailForm(serNo);
		frmorder.Show();
	}
	#region 代码
	/// <summary> 
	/// 清理所有正在使用的资源。
	/// </summary>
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
	/// Builds and places the controls and wires the Save, Cancel, search, quantity key and leave,
	/// Load and KeyDown handlers.
	/// </summary>
	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.panel2 = new System.Windows.Forms.Panel();
		this.txtDriver = new System.Windows.Forms.TextBox();
		this.label10 = new System.Windows.Forms.Label();
		this.cboLicense = new System.Windows.Forms.ComboBox();
		this.label9 = new System.Windows.Forms.Label();
		this.ddlconsignee = new System.Windows.Forms.ComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.btnSearch = new System.Windows.Forms.Button();
		this.cboDefaultPound = new System.Windows.Forms.ComboBox();
		this.label5 = new System.Windows.Forms.Label();
		this.txtMemo1 = new System.Windows.Forms.RichTextBox();
		this.label8 = new System.Windows.Forms.Label();
		this.txtModifyWeight = new System.Windows.Forms.TextBox();
		this.label7 = new System.Windows.Forms.Label();
		this.cboSpecification = new System.Windows.Forms.ComboBox();
		this.lblweight = new System.Windows.Forms.Label();
		this.txtserial_number = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.cbovariety = new System.Windows.Forms.ComboBox();
		this.Cboconsigner = new System.Windows.Forms.ComboBox();
		this.btnCancel = new System.Windows.Forms.Button();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.btnSave = new System.Windows.Forms.Button();
		this.cboSeller = new System.Windows.Forms.ComboBox();
		this.label11 = new System.Windows.Forms.Label();
		this.ddlmemo1 = new System.Windows.Forms.ComboBox();
		this.label12 = new System.Windows.Forms.Label();
		this.ddlmemo2 = new System.Windows.Forms.ComboBox();
		this.label13 = new System.Windows.Forms.Label();
		this.panel1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.panel2);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(635, 451);
		this.panel1.TabIndex = 0;
		// 
		// panel2
		// 
		this.panel2.Controls.Add(this.ddlmemo1);
		this.panel2.Controls.Add(this.label12);
		this.panel2.Controls.Add(this.ddlmemo2);
		this.panel2.Controls.Add(this.label13);
		this.panel2.Controls.Add(this.cboSeller);
		this.panel2.Controls.Add(this.label11);
		this.panel2.Controls.Add(this.txtDriver);
		this.panel2.Controls.Add(this.label10);
		this.panel2.Controls.Add(this.cboLicense);
		this.panel2.Controls.Add(this.label9);
		this.panel2.Controls.Add(this.ddlconsignee);
		this.panel2.Controls.Add(this.label6);
		this.panel2.Controls.Add(this.btnSearch);
		this.panel2.Controls.Add(this.cboDefaultPound);
		this.panel2.Controls.Add(this.label5);
		this.panel2.Controls.Add(this.txtMemo1);
		this.panel2.Controls.Add(this.label8);
		this.panel2.Controls.Add(this.txtModifyWeight);
		this.panel2.Controls.Add(this.label7);
		this.panel2.Controls.Add(this.cboSpecification);
		this.panel2.Controls.Add(this.lblweight);
		this.panel2.Controls.Add(this.txtserial_number);
		this.panel2.Controls.Add(this.label2);
		this.panel2.Controls.Add(this.cbovariety);
		this.panel2.Controls.Add(this.Cboconsigner);
		this.panel2.Controls.Add(this.btnCancel);
		this.panel2.Controls.Add(this.label3);
		this.panel2.Controls.Add(this.label4);
		this.panel2.Controls.Add(this.btnSave);
		this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel2.Location = new System.Drawing.Point(0, 0);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(635, 451);
		this.panel2.TabIndex = 2;
		// 
		// txtDriver
		// 
		this.txtDriver.Location = new System.Drawing.Point(410, 239);
		this.txtDriver.Name = "txtDriver";
		this.txtDriver.Size = new System.Drawing.Size(181, 21);
		this.txtDriver.TabIndex = 38;
		// 
		// label10
		// 
		this.label10.AutoSize = true;
		this.label10.ForeColor = System.Drawing.Color.White;
		this.label10.Location = new System.Drawing.Point(345, 245);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(59, 12);
		this.label10.TabIndex = 37;
		this.label10.Text = "b_vehiclet";
		// 
		// cboLicense
		// 
		this.cboLicense.FormattingEnabled = true;
		this.cboLicense.Location = new System.Drawing.Point(410, 113);
		this.cboLicense.Name = "cboLicense";
		this.cboLicense.Size = new System.Drawing.Size(181, 20);
		this.cboLicense.TabIndex = 36;
		// 
		// label9
		// 
		this.label9.AutoSize = true;
		this.label9.BackColor = System.Drawing.Color.Transparent;
		this.label9.ForeColor = System.Drawing.Color.White;
		this.label9.Location = new System.Drawing.Point(345, 114);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(59, 12);
		this.label9.TabIndex = 35;
		this.label9.Text = "b_license";
		// 
		// ddlconsignee
		// 
		this.ddlconsignee.FormattingEnabled = true;
		this.ddlconsignee.Location = new System.Drawing.Point(410, 71);
		this.ddlconsignee.Name = "ddlconsignee";
		this.ddlconsignee.Size = new System.Drawing.Size(181, 20);
		this.ddlconsignee.TabIndex = 34;
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.BackColor = System.Drawing.Color.Transparent;
		this.label6.ForeColor = System.Drawing.Color.White;
		this.label6.Location = new System.Drawing.Point(345, 72);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(59, 12);
		this.label6.TabIndex = 33;
		this.label6.Text = "Consignee";
		// 
		// btnSearch
		// 
		this.btnSearch.ForeColor = System.Drawing.Color.Red;
		this.btnSearch.Location = new System.Drawing.Point(297, 26);
		this.btnSearch.Name = "btnSearch";
		this.btnSearch.Size = new System.Drawing.Size(32, 23);
		this.btnSearch.TabIndex = 32;
		this.btnSearch.Text = "...";
		this.btnSearch.UseVisualStyleBackColor = true;
		this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
		// 
		// cboDefaultPound
		// 
		this.cboDefaultPound.FormattingEnabled = true;
		this.cboDefaultPound.Location = new System.Drawing.Point(410, 29);
		this.cboDefaultPound.Name = "cboDefaultPound";
		this.cboDefaultPound.Size = new System.Drawing.Size(181, 20);
		this.cboDefaultPound.TabIndex = 31;
		// 
		// label5
		// 
		this.label5.AutoSize = true;
		this.label5.BackColor = System.Drawing.Color.Transparent;
		this.label5.ForeColor = System.Drawing.Color.White;
		this.label5.Location = new System.Drawing.Point(345, 33);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(59, 12);
		this.label5.TabIndex = 30;
		this.label5.Text = "b_type";
		// 
		// txtMemo1
		// 
		this.txtMemo1.Location = new System.Drawing.Point(110, 283);
		this.txtMemo1.Name = "txtMemo1";
		this.txtMemo1.Size = new System.Drawing.Size(181, 96);
		this.txtMemo1.TabIndex = 29;
		this.txtMemo1.Text = "";
		// 
		// label8
		// 
		this.label8.AutoSize = true;
		this.label8.ForeColor = System.Drawing.Color.White;
		this.label8.Location = new System.Drawing.Point(45, 284);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(35, 12);
		this.label8.TabIndex = 28;
		this.label8.Text = "b_driver";
		// 
		// txtModifyWeight
		// 
		this.txtModifyWeight.Location = new System.Drawing.Point(110, 240);
		this.txtModifyWeight.Name = "txtModifyWeight";
		this.txtModifyWeight.Size = new System.Drawing.Size(181, 21);
		this.txtModifyWeight.TabIndex = 27;
		this.txtModifyWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UpdateData);
		this.txtModifyWeight.Leave += new System.EventHandler(this.UpdateDataLeave);
		// 
		// label7
		// 
		this.label7.AutoSize = true;
		this.label7.ForeColor = System.Drawing.Color.White;
		this.label7.Location = new System.Drawing.Point(45, 243);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(59, 12);
		this.label7.TabIndex = 26;
		this.label7.Text = "Memo1";
		// 
		// cboSpecification
		// 
		this.cboSpecification.FormattingEnabled = true;
		this.cboSpecification.Location = new System.Drawing.Point(410, 195);
		this.cboSpecification.Name = "cboSpecification";
		this.cboSpecification.Size = new System.Drawing.Size(181, 20);
		this.cboSpecification.TabIndex = 25;
		// 
		// lblweight
		// 
		this.lblweight.AutoSize = true;
		this.lblweight.BackColor = System.Drawing.Color.Transparent;
		this.lblweight.ForeColor = System.Drawing.Color.White;
		this.lblweight.Location = new System.Drawing.Point(345, 199);
		this.lblweight.Name = "lblweight";
		this.lblweight.Size = new System.Drawing.Size(35, 12);
		this.lblweight.TabIndex = 24;
		this.lblweight.Text = "b_weight";
		// 
		// txtserial_number
		// 
		this.txtserial_number.BackColor = System.Drawing.Color.White;
		this.txtserial_number.Location = new System.Drawing.Point(110, 28);
		this.txtserial_number.Name = "txtserial_number";
		this.txtserial_number.Size = new System.Drawing.Size(181, 21);
		this.txtserial_number.TabIndex = 23;
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.ForeColor = System.Drawing.Color.White;
		this.label2.Location = new System.Drawing.Point(45, 31);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(59, 12);
		this.label2.TabIndex = 22;
		this.label2.Text = "b_specifi";
		// 
		// cbovariety
		// 
		this.cbovariety.FormattingEnabled = true;
		this.cbovariety.Location = new System.Drawing.Point(110, 195);
		this.cbovariety.Name = "cbovariety";
		this.cbovariety.Size = new System.Drawing.Size(181, 20);
		this.cbovariety.TabIndex = 21;
		// 
		// Cboconsigner
		// 
		this.Cboconsigner.FormattingEnabled = true;
		this.Cboconsigner.Location = new System.Drawing.Point(110, 110);
		this.Cboconsigner.Name = "Cboconsigner";
		this.Cboconsigner.Size = new System.Drawing.Size(181, 20);
		this.Cboconsigner.TabIndex = 20;
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new System.Drawing.Point(519, 407);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 23);
		this.btnCancel.TabIndex = 19;
		this.btnCancel.Text = "btn_cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.BackColor = System.Drawing.Color.Transparent;
		this.label3.ForeColor = System.Drawing.Color.White;
		this.label3.Location = new System.Drawing.Point(44, 197);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(59, 12);
		this.label3.TabIndex = 18;
		this.label3.Text = "b_dannum";
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.BackColor = System.Drawing.Color.Transparent;
		this.label4.ForeColor = System.Drawing.Color.White;
		this.label4.Location = new System.Drawing.Point(45, 112);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(59, 12);
		this.label4.TabIndex = 16;
		this.label4.Text = "b_variety";
		// 
		// btnSave
		// 
		this.btnSave.Location = new System.Drawing.Point(419, 407);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(75, 23);
		this.btnSave.TabIndex = 0;
		this.btnSave.Text = "btn_save";
		this.btnSave.UseVisualStyleBackColor = true;
		this.btnSave.Click += new System.EventHandler(this.Save);
		// 
		// cboSeller
		// 
		this.cboSeller.FormattingEnabled = true;
		this.cboSeller.Location = new System.Drawing.Point(110, 68);
		this.cboSeller.Name = "cboSeller";
		this.cboSeller.Size = new System.Drawing.Size(181, 20);
		this.cboSeller.TabIndex = 40;
		// 
		// label11
		// 
		this.label11.AutoSize = true;
		this.label11.BackColor = System.Drawing.Color.Transparent;
		this.label11.ForeColor = System.Drawing.Color.White;
		this.label11.Location = new System.Drawing.Point(45, 70);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(59, 12);
		this.label11.TabIndex = 39;
		this.label11.Text = "Memo2";
		// 
		// ddlmemo1
		// 
		this.ddlmemo1.FormattingEnabled = true;
		this.ddlmemo1.Location = new System.Drawing.Point(410, 155);
		this.ddlmemo1.Name = "ddlmemo1";
		this.ddlmemo1.Size = new System.Drawing.Size(181, 20);
		this.ddlmemo1.TabIndex = 44;
		// 
		// label12
		// 
		this.label12.AutoSize = true;
		this.label12.BackColor = System.Drawing.Color.Transparent;
		this.label12.ForeColor = System.Drawing.Color.White;
		this.label12.Location = new System.Drawing.Point(345, 155);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(35, 12);
		this.label12.TabIndex = 43;
		this.label12.Text = "Memo1";
		// 
		// ddlmemo2
		// 
		this.ddlmemo2.FormattingEnabled = true;
		this.ddlmemo2.Location = new System.Drawing.Point(110, 151);
		this.ddlmemo2.Name = "ddlmemo2";
		this.ddlmemo2.Size = new System.Drawing.Size(181, 20);
		this.ddlmemo2.TabIndex = 42;
		// 
		// label13
		// 
		this.label13.AutoSize = true;
		this.label13.BackColor = System.Drawing.Color.Transparent;
		this.label13.ForeColor = System.Drawing.Color.White;
		this.label13.Location = new System.Drawing.Point(45, 153);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(59, 12);
		this.label13.TabIndex = 41;
		this.label13.Text = "b_memo1";
		// 
		// OrderEditForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
		this.ClientSize = new System.Drawing.Size(635, 451);
		this.Controls.Add(this.panel1);
		this.KeyPreview = true;
		this.Name = "OrderEditForm";
		this.Text = "title";
		this.Load += new System.EventHandler(this.FrmOrderAdd_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOrderAdd_KeyDown);
		this.panel1.ResumeLayout(false);
		this.panel2.ResumeLayout(false);
		this.panel2.PerformLayout();
		this.ResumeLayout(false);

	}
	#endregion
	#endregion


}
