/*
 * Maintains a list of weighing-meter models. A tree on the left lists every stored model, and the
 * panel on the right shows and edits one record's fields through MeterListBLL.Instance. Selecting
 * a node loads that record into the fields through BindData. Add and Edit unlock the fields with
 * SetEditMode(0) and set the status field; Save branches on that field to insert a new record or
 * to update the one whose model was captured in editModel. After a successful save or delete,
 * BindMeterList rebuilds the tree, and Save then reselects the node so the fields reload. The
 * status field uses 1 for add and 2 for edit, while SetEditMode takes 0 for editable and 1 for
 * browse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// The left-docked panel1 holds the tree. panelMain fills the rest, with panelButtons across the
/// top and panel2 holding all data fields, which btnAdd_Click relies on when clearing text boxes.
/// </summary>
public sealed class MeterListForm : Form
{
    // 处理状态：1 新增，2 修改
    private int status;
    // 修改前的型号
    private string editModel;
    private IContainer components;
    private Panel panel1;
    private DoubleBufferedPanel panelMain;
    private Panel panel2;
    private Panel panelButtons;
    private Button btnDelete;
    private Button btnCancel;
    private Button btnSave;
    private Button btnEdit;
    private Button btnAdd;
    private TextBox txtModel;
    private Label lblLeftUnit;
    private TextBox txtsLeftCount;
    private TextBox txtsLeftStart;
    private Label lblLeftCount;
    private Label lblLeftStart;
    private ComboBox cbSendmata;
    private Label lblDataOrder;
    private TextBox txtDecimal;
    private TextBox txtEnd;
    private TextBox txtFrame;
    private TextBox txtStart;
    private Label lblDecimal;
    private Label lblEnd;
    private Label lblStart;
    private Label lblFrame;
    private Label lblModel;
    private Panel panel3;
    private TreeView treeView1;
    private CheckBox chbAutoCheck;
    private TextBox txtSerialNumber;
    private TextBox txtProtocol;
    private Label lblProtocol;
    private Label lblSerialNumber;
    private TextBox txtName1;
    private TextBox txtComNo;
    private Label lblComNo;
    private Label lblName1;
    private TextBox txtComParam;
    private TextBox txtHomePosition;
    private Label lblHomePosition;
    private Label lblComParam;
    private TextBox txtSignStart;
    private TextBox txtSignLength;
    private Label lblSignLength;
    private Label lblSignStart;
    private TextBox txtMinusSigns;
    private Label lblMinusSigns;
    private TextBox txtOutputFormat;
    private Label lblOutputFormat;
    private TextBox txtAccessMode;
    private Label lblAccessMode;
    private TextBox txtInstrumentUnit;
    private TextBox txtPoundsUnit;
    private Label lblPoundsUnit;
    private Label lblInstrumentUnit;

    #region 构造函数
    public MeterListForm()
    {
        InitializeComponent();
    }
    #endregion

    #region 窗体加载时
    private void FormEquipment_Load(object sender, EventArgs e)
    {
        BindMeterList();
        // Starts in browse mode, so the fields stay read-only until Add or Edit is pressed.
        SetEditMode(1);
        // Receives this.Name, which InitializeComponent sets to FormMeter rather than the class
        // name, so any lookup keyed on the name uses that string.
        MultiLanguage.Translate(this.Name, this, true);
    }
    #endregion

    #region 列表绑定 BindMeterList()
    /// <summary>
    /// 列表绑定
    /// </summary>
    private void BindMeterList()
    {
        MeterListBLL bll = MeterListBLL.Instance;
        // Only records whose Model differs from the empty string are listed, and each becomes a
        // child of one root node.
        var list = bll.GetList(m => m.Model != string.Empty);

        // Clearing first means each call rebuilds the whole tree, so the previous selection is
        // gone and callers that want a node selected must find it again.
        treeView1.Nodes.Clear();
        TreeNode root = new TreeNode();
        // The root carries a fixed caption, not a model, yet selecting it still passes that
        // caption to BindData as if it were one.
        root.Text = "仪表型号列表";
        treeView1.Nodes.Add(root);
        foreach (var item in list)
        {
            root.Nodes.Add(item.Model);
        }
        treeView1.ExpandAll();
    }
    #endregion

    #region 绑定数据 BindData(string model)
    /// <summary>
    /// 绑定数据
    /// </summary>
    /// <param name="model"></param>
    private void BindData(string model)
    {
        // An empty model returns here, so no lookup is made and the fields are untouched.
        if (model.IsEmpty()) { return; }
        MeterListBLL bll = MeterListBLL.Instance;

        var entity = bll.Get(m => m.Model == model);
        // When no record matches, every field keeps its previous contents.
        if (entity != null)
        {
            txtSerialNumber.Text = entity.SerialNumber;
            txtName1.Text = entity.Name1;
            txtComNo.Text = entity.ComNo;
            txtComParam.Text = entity.ComParam;
            txtHomePosition.Text = entity.HomePosition;
            txtSignStart.Text = entity.SignStart;
            txtSignLength.Text = entity.SignLength;
            txtMinusSigns.Text = entity.MinusSigns;
            txtOutputFormat.Text = entity.OutputFormat;
            txtAccessMode.Text = entity.AccessMode;
            txtInstrumentUnit.Text = entity.InstrumentUnit;
            txtPoundsUnit.Text = entity.PoundsUnit;
            txtProtocol.Text = entity.Protocol;
            txtModel.Text = entity.Model;
            txtFrame.Text = entity.frame;
            txtStart.Text = entity.start;
            txtEnd.Text = entity.end;
            txtDecimal.Text = entity.@decimal;
            cbSendmata.Text = entity.dataorder;
            txtsLeftStart.Text = entity.LeftStart;
            txtsLeftCount.Text = entity.LeftCount;
            chbAutoCheck.Checked = entity.HexEnable;

        }
    }
    #endregion

    #region 设置状态 SetEditMode(int status)
    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="status"></param>
    public void SetEditMode(int status)
    {
        // Value 0 unlocks every field and leaves only Save and Cancel enabled, and value 1 locks
        // them and enables Add, Edit and Delete. Any other value changes nothing. The parameter
        // hides the status field, which holds a different code.
        if (status == 0)
        {
            btnAdd.Enabled = false;
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            btnDelete.Enabled = false;

            txtModel.ReadOnly = false;
            txtSerialNumber.ReadOnly = false;
            txtName1.ReadOnly = false;
            txtComNo.ReadOnly = false;
            txtComParam.ReadOnly = false;
            txtHomePosition.ReadOnly = false;
            txtSignStart.ReadOnly = false;
            txtSignLength.ReadOnly = false;
            txtMinusSigns.ReadOnly = false;
            txtOutputFormat.ReadOnly = false;
            txtAccessMode.ReadOnly = false;
            txtInstrumentUnit.ReadOnly = false;
            txtPoundsUnit.ReadOnly = false;
            txtProtocol.ReadOnly = false;
            txtFrame.ReadOnly = false;
            txtStart.ReadOnly = false;
            txtEnd.ReadOnly = false;
            txtDecimal.ReadOnly = false;
            // The combo box is locked through Enabled rather than ReadOnly, so it greys out in
            // browse mode while the text boxes only stop accepting input.
            cbSendmata.Enabled = true;
            txtsLeftStart.ReadOnly = false;
            txtsLeftCount.ReadOnly = false;
            // A CheckBox has no ReadOnly, so AutoCheck is toggled instead; with it false in browse
            // mode, clicks no longer flip the box.
            chbAutoCheck.AutoCheck = true;
        }
        else if (status == 1)
        {
            btnAdd.Enabled = true;
            btnEdit.Enabled = true;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            btnDelete.Enabled = true;

            txtModel.ReadOnly = true;
            txtSerialNumber.ReadOnly = true;
            txtName1.ReadOnly = true;
            txtComNo.ReadOnly = true;
            txtComParam.ReadOnly = true;
            txtHomePosition.ReadOnly = true;
            txtSignStart.ReadOnly = true;
            txtSignLength.ReadOnly = true;
            txtMinusSigns.ReadOnly = true;
            txtOutputFormat.ReadOnly = true;
            txtAccessMode.ReadOnly = true;
            txtInstrumentUnit.ReadOnly = true;
            txtPoundsUnit.ReadOnly = true;
            txtProtocol.ReadOnly = true;
            txtFrame.ReadOnly = true;
            txtStart.ReadOnly = true;
            txtEnd.ReadOnly = true;
            txtDecimal.ReadOnly = true;
            cbSendmata.Enabled = false;
            txtsLeftStart.ReadOnly = true;
            txtsLeftCount.ReadOnly = true;
            chbAutoCheck.AutoCheck = false;
        }
    }
    #endregion

    #region 新增事件 btnAdd_Click(object sender, EventArgs e)
    /// <summary>
    /// 新增事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        // Only TextBox controls placed directly inside panel2 are cleared; the check box and combo
        // box are reset explicitly below.
        foreach (Control inType in this.panel2.Controls)
        {
            if (inType is TextBox)
            {
                inType.Text = string.Empty;
            }
        }
        chbAutoCheck.Checked = true;
        // Index 0 selects the first of the two order items, 正序.
        cbSendmata.SelectedIndex = 0;
        // 处理状态为增加
        status = 1;
        SetEditMode(0);
    }
    #endregion

    #region 修改事件 btnEdit_Click(object sender, EventArgs e)
    /// <summary>
    /// 修改事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnEdit_Click(object sender, EventArgs e)
    {
        // 处理状态为修改
        status = 2;
        // The model is captured before the fields unlock, so if the user renames it, Save can
        // still pass the old model to identify the record being updated.
        editModel = txtModel.Text;
        SetEditMode(0);
    }
    #endregion

    #region 保存事件 btnSave_Click(object sender, EventArgs e)
    /// <summary>
    /// 保存事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSave_Click(object sender, EventArgs e)
    {
        // Trimmed only for the empty and duplicate checks; the entity built below takes
        // txtModel.Text as typed.
        string model = txtModel.Text.Trim();
        if (status == 1)
        {
            if (model.IsEmpty())
            {
                MessageBox.Show("型号不能为空");
                // Returning here skips SetEditMode(1) at the end, so the form stays in edit mode
                // and the user can correct the model.
                return;
            }
            // 检验名称是否重复
            MeterListBLL bll = MeterListBLL.Instance;
            // Any record already stored under the same model blocks the insert.
            var temp = bll.Get(m => m.Model == model);
            if (temp != null)
            {
                MessageBox.Show("仪表类型不能重复");
                return;
            }

            MeterListEntity entity = new MeterListEntity
            {
                SerialNumber = txtSerialNumber.Text,
                Name1 = txtName1.Text,
                ComNo = txtComNo.Text,
                ComParam = txtComParam.Text,
                HomePosition = txtHomePosition.Text,
                SignStart = txtSignStart.Text,
                SignLength = txtSignLength.Text,
                MinusSigns = txtMinusSigns.Text,
                OutputFormat = txtOutputFormat.Text,
                AccessMode = txtAccessMode.Text,
                InstrumentUnit = txtInstrumentUnit.Text,
                PoundsUnit = txtPoundsUnit.Text,
                Protocol = txtProtocol.Text,
                Model = txtModel.Text,
                frame = txtFrame.Text,
                start = txtStart.Text,
                end = txtEnd.Text,
                @decimal = txtDecimal.Text,
                dataorder = cbSendmata.Text,
                LeftStart = txtsLeftStart.Text,
                LeftCount = txtsLeftCount.Text,
                HexEnable = chbAutoCheck.Checked
            };
            bll.Save(entity);
            MessageBox.Show("操作成功");

            //新增完成后检索新增数据
            model = txtModel.Text;
            // Rebuilding the tree and then setting SelectedNode raises AfterSelect, which reloads
            // the saved record into the fields through BindData.
            BindMeterList();
            // Nodes[0] is the root that BindMeterList always adds, so this index exists even when
            // no models are listed.
            TreeNode root = treeView1.Nodes[0];
            for (int i = 0; i < root.Nodes.Count; i++)
            {
                if (root.Nodes[i].Text == model)
                {
                    treeView1.SelectedNode = root.Nodes[i];//设置为选中节点
                    break;
                }
            }
        }
        else if (status == 2)
        {
            // The edit branch builds the same entity from the fields, but with no empty or
            // duplicate check on the model.
            MeterListEntity entity = new MeterListEntity
            {
                SerialNumber = txtSerialNumber.Text,
                Name1 = txtName1.Text,
                ComNo = txtComNo.Text,
                ComParam = txtComParam.Text,
                HomePosition = txtHomePosition.Text,
                SignStart = txtSignStart.Text,
                SignLength = txtSignLength.Text,
                MinusSigns = txtMinusSigns.Text,
                OutputFormat = txtOutputFormat.Text,
                AccessMode = txtAccessMode.Text,
                InstrumentUnit = txtInstrumentUnit.Text,
                PoundsUnit = txtPoundsUnit.Text,
                Protocol = txtProtocol.Text,
                Model = txtModel.Text,
                frame = txtFrame.Text,
                start = txtStart.Text,
                end = txtEnd.Text,
                @decimal = txtDecimal.Text,
                dataorder = cbSendmata.Text,
                LeftStart = txtsLeftStart.Text,
                LeftCount = txtsLeftCount.Text,
                HexEnable = chbAutoCheck.Checked
            };
            // This call takes the model shown when Edit was pressed as its second argument. A
            // return above zero is treated as rows written. Zero or less reports failure, but the
            // form still goes back to browse mode.
            if (MeterListBLL.Instance.Save(entity, editModel) > 0)
            {
                MessageBox.Show("操作成功");
                BindMeterList();
                // Searched by the new model, so a renamed record is found under its new name.
                foreach (TreeNode node in treeView1.Nodes[0].Nodes)
                {
                    if (node.Text == entity.Model)
                    {
                        treeView1.SelectedNode = node;
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("操作失败");
            }
        }
        // Reached after either branch, including a failed update, and puts the form back in browse
        // mode; only the early returns in the add branch avoid it.
        SetEditMode(1);
    }
    #endregion

    #region 取消事件 btnCancel_Click(object sender, EventArgs e)
    /// <summary>
    /// 取消事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Without a selection, the edited text stays in the fields, though they become read-only.
        if (treeView1.SelectedNode != null)
        {
            // Reloading the stored record discards any unsaved changes made in edit mode.
            BindData(treeView1.SelectedNode.Text);
        }
        SetEditMode(1);
    }
    #endregion

    #region 删除按钮单击事件 btnDelete_Click(object sender, EventArgs e)
    /// <summary>
    /// 删除按钮单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        string model = txtModel.Text;
        // Uses the model shown in the fields, not the tree selection.
        if (model.IsEmpty()) { return; }

        if (MessageBox.Show("确定删除此项？", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            MeterListBLL bll = MeterListBLL.Instance;
            // Delete removes the records whose model matches and returns a count, and the tree is
            // rebuilt only when that count is above zero. The fields still show the deleted
            // record's values afterwards.
            if (bll.Delete(m => m.Model == model) > 0)
            {
                MessageBox.Show("删除成功！");
                BindMeterList();
            }
        }
    }
    #endregion

    #region 节点选择事件 treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    /// <summary>
    /// 节点选择事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
        try
        {
            // Any exception from the lookup is swallowed, so the fields simply keep their previous
            // values.
            BindData(treeView1.SelectedNode.Text);
        }
        catch { }
    }
    #endregion

    #region 点击控件获得焦点事件 treeView1_Click(object sender, EventArgs e)
    /// <summary>
    /// 点击控件获得焦点事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void treeView1_Click(object sender, EventArgs e)
    {

    }
    #endregion

    #region 窗体按键事件 FormEquipment_KeyDown(object sender, KeyEventArgs e)
    /// <summary>
    /// 窗体按键事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormEquipment_KeyDown(object sender, KeyEventArgs e)
    {
        //ESC窗口关闭
        if (Keys.Escape == e.KeyCode)
        {
            // KeyPreview is set in InitializeComponent, so the form sees Esc even when a child
            // control has focus.
            this.Close();
        }

    }
    #endregion

    /// <summary>
    /// Releases the component container when one exists, then lets Form dispose its child controls.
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
    /// Creates every control, then sets docking, positions, captions and event handlers.
    /// SuspendLayout and ResumeLayout wrap the whole setup so layout runs once at the end. Handlers
    /// for Load, KeyDown, tree selection and the five buttons are attached here.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel1 = new Panel();
        this.panel3 = new Panel();
        this.treeView1 = new TreeView();
        this.panelMain = new DoubleBufferedPanel();
        this.panel2 = new Panel();
        this.txtAccessMode = new TextBox();
        this.lblAccessMode = new Label();
        this.txtInstrumentUnit = new TextBox();
        this.txtPoundsUnit = new TextBox();
        this.lblPoundsUnit = new Label();
        this.lblInstrumentUnit = new Label();
        this.txtOutputFormat = new TextBox();
        this.lblOutputFormat = new Label();
        this.txtMinusSigns = new TextBox();
        this.lblMinusSigns = new Label();
        this.txtSignStart = new TextBox();
        this.txtSignLength = new TextBox();
        this.lblSignLength = new Label();
        this.lblSignStart = new Label();
        this.txtComParam = new TextBox();
        this.txtHomePosition = new TextBox();
        this.lblHomePosition = new Label();
        this.lblComParam = new Label();
        this.txtName1 = new TextBox();
        this.txtComNo = new TextBox();
        this.lblComNo = new Label();
        this.lblName1 = new Label();
        this.txtSerialNumber = new TextBox();
        this.txtProtocol = new TextBox();
        this.lblProtocol = new Label();
        this.lblSerialNumber = new Label();
        this.chbAutoCheck = new CheckBox();
        this.txtModel = new TextBox();
        this.lblLeftUnit = new Label();
        this.txtsLeftCount = new TextBox();
        this.txtsLeftStart = new TextBox();
        this.lblLeftCount = new Label();
        this.lblLeftStart = new Label();
        this.cbSendmata = new ComboBox();
        this.lblDataOrder = new Label();
        this.txtDecimal = new TextBox();
        this.txtEnd = new TextBox();
        this.txtFrame = new TextBox();
        this.txtStart = new TextBox();
        this.lblDecimal = new Label();
        this.lblEnd = new Label();
        this.lblStart = new Label();
        this.lblFrame = new Label();
        this.lblModel = new Label();
        this.panelButtons = new Panel();
        this.btnDelete = new Button();
        this.btnCancel = new Button();
        this.btnSave = new Button();
        this.btnEdit = new Button();
        this.btnAdd = new Button();
        this.panel1.SuspendLayout();
        this.panel3.SuspendLayout();
        this.panelMain.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.BorderStyle = BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.panel3);
        this.panel1.Dock = DockStyle.Left;
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(224, 586);
        this.panel1.TabIndex = 5;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.treeView1);
        this.panel3.Dock = DockStyle.Fill;
        this.panel3.Location = new Point(0, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new Size(222, 584);
        this.panel3.TabIndex = 7;
        // 
        // treeView1
        // 
        this.treeView1.Dock = DockStyle.Fill;
        this.treeView1.Font = new Font("宋体", 10f);
        this.treeView1.Location = new Point(0, 0);
        this.treeView1.Name = "treeView1";
        this.treeView1.Size = new Size(222, 584);
        this.treeView1.TabIndex = 6;
        this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
        this.treeView1.Click += new EventHandler(this.treeView1_Click);
        // 
        // panelMain
        // 
        this.panelMain.Controls.Add(this.panel2);
        this.panelMain.Controls.Add(this.panelButtons);
        this.panelMain.Dock = DockStyle.Fill;
        this.panelMain.Location = new Point(224, 0);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new Size(576, 586);
        this.panelMain.TabIndex = 6;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.txtAccessMode);
        this.panel2.Controls.Add(this.lblAccessMode);
        this.panel2.Controls.Add(this.txtInstrumentUnit);
        this.panel2.Controls.Add(this.txtPoundsUnit);
        this.panel2.Controls.Add(this.lblPoundsUnit);
        this.panel2.Controls.Add(this.lblInstrumentUnit);
        this.panel2.Controls.Add(this.txtOutputFormat);
        this.panel2.Controls.Add(this.lblOutputFormat);
        this.panel2.Controls.Add(this.txtMinusSigns);
        this.panel2.Controls.Add(this.lblMinusSigns);
        this.panel2.Controls.Add(this.txtSignStart);
        this.panel2.Controls.Add(this.txtSignLength);
        this.panel2.Controls.Add(this.lblSignLength);
        this.panel2.Controls.Add(this.lblSignStart);
        this.panel2.Controls.Add(this.txtComParam);
        this.panel2.Controls.Add(this.txtHomePosition);
        this.panel2.Controls.Add(this.lblHomePosition);
        this.panel2.Controls.Add(this.lblComParam);
        this.panel2.Controls.Add(this.txtName1);
        this.panel2.Controls.Add(this.txtComNo);
        this.panel2.Controls.Add(this.lblComNo);
        this.panel2.Controls.Add(this.lblName1);
        this.panel2.Controls.Add(this.txtSerialNumber);
        this.panel2.Controls.Add(this.txtProtocol);
        this.panel2.Controls.Add(this.lblProtocol);
        this.panel2.Controls.Add(this.lblSerialNumber);
        this.panel2.Controls.Add(this.chbAutoCheck);
        this.panel2.Controls.Add(this.txtModel);
        this.panel2.Controls.Add(this.lblLeftUnit);
        this.panel2.Controls.Add(this.txtsLeftCount);
        this.panel2.Controls.Add(this.txtsLeftStart);
        this.panel2.Controls.Add(this.lblLeftCount);
        this.panel2.Controls.Add(this.lblLeftStart);
        this.panel2.Controls.Add(this.cbSendmata);
        this.panel2.Controls.Add(this.lblDataOrder);
        this.panel2.Controls.Add(this.txtDecimal);
        this.panel2.Controls.Add(this.txtEnd);
        this.panel2.Controls.Add(this.txtFrame);
        this.panel2.Controls.Add(this.txtStart);
        this.panel2.Controls.Add(this.lblDecimal);
        this.panel2.Controls.Add(this.lblEnd);
        this.panel2.Controls.Add(this.lblStart);
        this.panel2.Controls.Add(this.lblFrame);
        this.panel2.Controls.Add(this.lblModel);
        this.panel2.Dock = DockStyle.Fill;
        this.panel2.Location = new Point(0, 65);
        this.panel2.Name = "panel2";
        this.panel2.Size = new Size(576, 521);
        this.panel2.TabIndex = 25;
        // 
        // txtAccessMode
        // 
        this.txtAccessMode.Location = new Point(330, 223);
        this.txtAccessMode.Name = "txtAccessMode";
        this.txtAccessMode.Size = new Size(121, 21);
        this.txtAccessMode.TabIndex = 76;
        // 
        // lblAccessMode
        // 
        this.lblAccessMode.AutoSize = true;
        this.lblAccessMode.Font = new Font("宋体", 10f);
        this.lblAccessMode.ForeColor = Color.White;
        this.lblAccessMode.Location = new Point(263, 226);
        this.lblAccessMode.Name = "lblAccessMode";
        this.lblAccessMode.Size = new Size(63, 14);
        this.lblAccessMode.TabIndex = 75;
        this.lblAccessMode.Text = "读取方式";
        // 
        // txtInstrumentUnit
        // 
        this.txtInstrumentUnit.Location = new Point(92, 262);
        this.txtInstrumentUnit.Name = "txtInstrumentUnit";
        this.txtInstrumentUnit.Size = new Size(121, 21);
        this.txtInstrumentUnit.TabIndex = 74;
        // 
        // txtPoundsUnit
        // 
        this.txtPoundsUnit.Location = new Point(331, 263);
        this.txtPoundsUnit.Name = "txtPoundsUnit";
        this.txtPoundsUnit.Size = new Size(121, 21);
        this.txtPoundsUnit.TabIndex = 73;
        // 
        // lblPoundsUnit
        // 
        this.lblPoundsUnit.AutoSize = true;
        this.lblPoundsUnit.Font = new Font("宋体", 10f);
        this.lblPoundsUnit.ForeColor = Color.White;
        this.lblPoundsUnit.Location = new Point(259, 264);
        this.lblPoundsUnit.Name = "lblPoundsUnit";
        this.lblPoundsUnit.Size = new Size(63, 14);
        this.lblPoundsUnit.TabIndex = 72;
        this.lblPoundsUnit.Text = "磅秤单位";
        // 
        // lblInstrumentUnit
        // 
        this.lblInstrumentUnit.AutoSize = true;
        this.lblInstrumentUnit.Font = new Font("宋体", 10f);
        this.lblInstrumentUnit.ForeColor = Color.White;
        this.lblInstrumentUnit.Location = new Point(23, 264);
        this.lblInstrumentUnit.Name = "lblInstrumentUnit";
        this.lblInstrumentUnit.Size = new Size(63, 14);
        this.lblInstrumentUnit.TabIndex = 71;
        this.lblInstrumentUnit.Text = "仪表单位";
        // 
        // txtOutputFormat
        // 
        this.txtOutputFormat.Location = new Point(92, 221);
        this.txtOutputFormat.Name = "txtOutputFormat";
        this.txtOutputFormat.Size = new Size(121, 21);
        this.txtOutputFormat.TabIndex = 70;
        // 
        // lblOutputFormat
        // 
        this.lblOutputFormat.AutoSize = true;
        this.lblOutputFormat.Font = new Font("宋体", 10f);
        this.lblOutputFormat.ForeColor = Color.White;
        this.lblOutputFormat.Location = new Point(24, 226);
        this.lblOutputFormat.Name = "lblOutputFormat";
        this.lblOutputFormat.Size = new Size(63, 14);
        this.lblOutputFormat.TabIndex = 69;
        this.lblOutputFormat.Text = "输出格式";
        // 
        // txtMinusSigns
        // 
        this.txtMinusSigns.Location = new Point(92, 180);
        this.txtMinusSigns.Name = "txtMinusSigns";
        this.txtMinusSigns.Size = new Size(121, 21);
        this.txtMinusSigns.TabIndex = 68;
        // 
        // lblMinusSigns
        // 
        this.lblMinusSigns.AutoSize = true;
        this.lblMinusSigns.Font = new Font("宋体", 10f);
        this.lblMinusSigns.ForeColor = Color.White;
        this.lblMinusSigns.Location = new Point(23, 182);
        this.lblMinusSigns.Name = "lblMinusSigns";
        this.lblMinusSigns.Size = new Size(63, 14);
        this.lblMinusSigns.TabIndex = 65;
        this.lblMinusSigns.Text = "负号标志";
        // 
        // txtSignStart
        // 
        this.txtSignStart.Location = new Point(92, 140);
        this.txtSignStart.Name = "txtSignStart";
        this.txtSignStart.Size = new Size(121, 21);
        this.txtSignStart.TabIndex = 64;
        // 
        // txtSignLength
        // 
        this.txtSignLength.Location = new Point(328, 140);
        this.txtSignLength.Name = "txtSignLength";
        this.txtSignLength.Size = new Size(121, 21);
        this.txtSignLength.TabIndex = 63;
        // 
        // lblSignLength
        // 
        this.lblSignLength.AutoSize = true;
        this.lblSignLength.Font = new Font("宋体", 10f);
        this.lblSignLength.ForeColor = Color.White;
        this.lblSignLength.Location = new Point(248, 142);
        this.lblSignLength.Name = "lblSignLength";
        this.lblSignLength.Size = new Size(77, 14);
        this.lblSignLength.TabIndex = 62;
        this.lblSignLength.Text = "符号位长度";
        // 
        // lblSignStart
        // 
        this.lblSignStart.AutoSize = true;
        this.lblSignStart.Font = new Font("宋体", 10f);
        this.lblSignStart.ForeColor = Color.White;
        this.lblSignStart.Location = new Point(11, 140);
        this.lblSignStart.Name = "lblSignStart";
        this.lblSignStart.Size = new Size(77, 14);
        this.lblSignStart.TabIndex = 61;
        this.lblSignStart.Text = "符号起始位";
        // 
        // txtComParam
        // 
        this.txtComParam.Location = new Point(92, 101);
        this.txtComParam.Name = "txtComParam";
        this.txtComParam.Size = new Size(121, 21);
        this.txtComParam.TabIndex = 60;
        // 
        // txtHomePosition
        // 
        this.txtHomePosition.Location = new Point(328, 101);
        this.txtHomePosition.Name = "txtHomePosition";
        this.txtHomePosition.Size = new Size(121, 21);
        this.txtHomePosition.TabIndex = 59;
        // 
        // lblHomePosition
        // 
        this.lblHomePosition.AutoSize = true;
        this.lblHomePosition.Font = new Font("宋体", 10f);
        this.lblHomePosition.ForeColor = Color.White;
        this.lblHomePosition.Location = new Point(274, 104);
        this.lblHomePosition.Name = "lblHomePosition";
        this.lblHomePosition.Size = new Size(49, 14);
        this.lblHomePosition.TabIndex = 58;
        this.lblHomePosition.Text = "起始位";
        // 
        // lblComParam
        // 
        this.lblComParam.AutoSize = true;
        this.lblComParam.Font = new Font("宋体", 10f);
        this.lblComParam.ForeColor = Color.White;
        this.lblComParam.Location = new Point(31, 104);
        this.lblComParam.Name = "lblComParam";
        this.lblComParam.Size = new Size(56, 14);
        this.lblComParam.TabIndex = 57;
        this.lblComParam.Text = "通讯参数";
        // 
        // txtName1
        // 
        this.txtName1.Location = new Point(327, 25);
        this.txtName1.Name = "txtName1";
        this.txtName1.Size = new Size(121, 21);
        this.txtName1.TabIndex = 56;
        // 
        // txtComNo
        // 
        this.txtComNo.Location = new Point(327, 62);
        this.txtComNo.Name = "txtComNo";
        this.txtComNo.Size = new Size(121, 21);
        this.txtComNo.TabIndex = 55;
        // 
        // lblComNo
        // 
        this.lblComNo.AutoSize = true;
        this.lblComNo.Font = new Font("宋体", 10f);
        this.lblComNo.ForeColor = Color.White;
        this.lblComNo.Location = new Point(266, 63);
        this.lblComNo.Name = "lblComNo";
        this.lblComNo.Size = new Size(56, 14);
        this.lblComNo.TabIndex = 54;
        this.lblComNo.Text = "串口号";
        // 
        // lblName1
        // 
        this.lblName1.AutoSize = true;
        this.lblName1.Font = new Font("宋体", 10f);
        this.lblName1.ForeColor = Color.White;
        this.lblName1.Location = new Point(259, 32);
        this.lblName1.Name = "lblName1";
        this.lblName1.Size = new Size(63, 14);
        this.lblName1.TabIndex = 53;
        this.lblName1.Text = "仪表名称";
        // 
        // txtSerialNumber
        // 
        this.txtSerialNumber.Location = new Point(92, 25);
        this.txtSerialNumber.Name = "txtSerialNumber";
        this.txtSerialNumber.Size = new Size(121, 21);
        this.txtSerialNumber.TabIndex = 52;
        // 
        // txtProtocol
        // 
        this.txtProtocol.Location = new Point(327, 182);
        this.txtProtocol.Name = "txtProtocol";
        this.txtProtocol.Size = new Size(121, 21);
        this.txtProtocol.TabIndex = 51;
        // 
        // lblProtocol
        // 
        this.lblProtocol.AutoSize = true;
        this.lblProtocol.Font = new Font("宋体", 10f);
        this.lblProtocol.ForeColor = Color.White;
        this.lblProtocol.Location = new Point(288, 186);
        this.lblProtocol.Name = "lblProtocol";
        this.lblProtocol.Size = new Size(35, 14);
        this.lblProtocol.TabIndex = 50;
        this.lblProtocol.Text = "协议";
        // 
        // lblSerialNumber
        // 
        this.lblSerialNumber.AutoSize = true;
        this.lblSerialNumber.Font = new Font("宋体", 10f);
        this.lblSerialNumber.ForeColor = Color.White;
        this.lblSerialNumber.Location = new Point(24, 30);
        this.lblSerialNumber.Name = "lblSerialNumber";
        this.lblSerialNumber.Size = new Size(63, 14);
        this.lblSerialNumber.TabIndex = 49;
        this.lblSerialNumber.Text = "仪表序号";
        // 
        // chbAutoCheck
        // 
        this.chbAutoCheck.AutoSize = true;
        this.chbAutoCheck.Font = new Font("宋体", 10f);
        this.chbAutoCheck.ForeColor = Color.White;
        this.chbAutoCheck.Location = new Point(93, 467);
        this.chbAutoCheck.Name = "chbAutoCheck";
        this.chbAutoCheck.Size = new Size(68, 18);
        this.chbAutoCheck.TabIndex = 48;
        this.chbAutoCheck.Text = "十六进制";
        this.chbAutoCheck.UseVisualStyleBackColor = true;
        // 
        // txtModel
        // 
        this.txtModel.Location = new Point(92, 62);
        this.txtModel.Name = "txtModel";
        this.txtModel.Size = new Size(121, 21);
        this.txtModel.TabIndex = 47;
        // 
        // lblLeftUnit
        // 
        this.lblLeftUnit.AutoSize = true;
        this.lblLeftUnit.Font = new Font("宋体", 10f);
        this.lblLeftUnit.ForeColor = Color.White;
        this.lblLeftUnit.Location = new Point(457, 431);
        this.lblLeftUnit.Name = "lblLeftUnit";
        this.lblLeftUnit.Size = new Size(21, 14);
        this.lblLeftUnit.TabIndex = 46;
        this.lblLeftUnit.Text = "位";
        // 
        // txtsLeftCount
        // 
        this.txtsLeftCount.Location = new Point(331, 431);
        this.txtsLeftCount.Name = "txtsLeftCount";
        this.txtsLeftCount.Size = new Size(121, 21);
        this.txtsLeftCount.TabIndex = 45;
        // 
        // txtsLeftStart
        // 
        this.txtsLeftStart.Location = new Point(93, 431);
        this.txtsLeftStart.Name = "txtsLeftStart";
        this.txtsLeftStart.Size = new Size(121, 21);
        this.txtsLeftStart.TabIndex = 44;
        // 
        // lblLeftCount
        // 
        this.lblLeftCount.AutoSize = true;
        this.lblLeftCount.Font = new Font("宋体", 10f);
        this.lblLeftCount.ForeColor = Color.White;
        this.lblLeftCount.Location = new Point(220, 433);
        this.lblLeftCount.Name = "lblLeftCount";
        this.lblLeftCount.Size = new Size(105, 14);
        this.lblLeftCount.TabIndex = 43;
        this.lblLeftCount.Text = "左截取位数";
        // 
        // lblLeftStart
        // 
        this.lblLeftStart.AutoSize = true;
        this.lblLeftStart.Font = new Font("宋体", 10f);
        this.lblLeftStart.ForeColor = Color.White;
        this.lblLeftStart.Location = new Point(39, 434);
        this.lblLeftStart.Name = "lblLeftStart";
        this.lblLeftStart.Size = new Size(49, 14);
        this.lblLeftStart.TabIndex = 42;
        this.lblLeftStart.Text = "左起始";
        // 
        // cbSendmata
        // 
        this.cbSendmata.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbSendmata.FormattingEnabled = true;
        this.cbSendmata.Items.AddRange(new object[] { "正序", "倒序" });
        this.cbSendmata.Location = new Point(330, 389);
        this.cbSendmata.Name = "cbSendmata";
        this.cbSendmata.Size = new Size(121, 20);
        this.cbSendmata.TabIndex = 41;
        // 
        // lblDataOrder
        // 
        this.lblDataOrder.AutoSize = true;
        this.lblDataOrder.Font = new Font("宋体", 10f);
        this.lblDataOrder.ForeColor = Color.White;
        this.lblDataOrder.Location = new Point(262, 392);
        this.lblDataOrder.Name = "lblDataOrder";
        this.lblDataOrder.Size = new Size(63, 14);
        this.lblDataOrder.TabIndex = 40;
        this.lblDataOrder.Text = "数据顺序";
        // 
        // txtDecimal
        // 
        this.txtDecimal.Location = new Point(93, 389);
        this.txtDecimal.Name = "txtDecimal";
        this.txtDecimal.Size = new Size(121, 21);
        this.txtDecimal.TabIndex = 39;
        // 
        // txtEnd
        // 
        this.txtEnd.Location = new Point(330, 348);
        this.txtEnd.Name = "txtEnd";
        this.txtEnd.Size = new Size(121, 21);
        this.txtEnd.TabIndex = 38;
        // 
        // txtFrame
        // 
        this.txtFrame.Location = new Point(92, 305);
        this.txtFrame.Name = "txtFrame";
        this.txtFrame.Size = new Size(121, 21);
        this.txtFrame.TabIndex = 37;
        // 
        // txtStart
        // 
        this.txtStart.Location = new Point(93, 348);
        this.txtStart.Name = "txtStart";
        this.txtStart.Size = new Size(121, 21);
        this.txtStart.TabIndex = 36;
        // 
        // lblDecimal
        // 
        this.lblDecimal.AutoSize = true;
        this.lblDecimal.Font = new Font("宋体", 10f);
        this.lblDecimal.ForeColor = Color.White;
        this.lblDecimal.Location = new Point(25, 392);
        this.lblDecimal.Name = "lblDecimal";
        this.lblDecimal.Size = new Size(63, 14);
        this.lblDecimal.TabIndex = 35;
        this.lblDecimal.Text = "小数位数";
        // 
        // lblEnd
        // 
        this.lblEnd.AutoSize = true;
        this.lblEnd.Font = new Font("宋体", 10f);
        this.lblEnd.ForeColor = Color.White;
        this.lblEnd.Location = new Point(262, 351);
        this.lblEnd.Name = "lblEnd";
        this.lblEnd.Size = new Size(63, 14);
        this.lblEnd.TabIndex = 34;
        this.lblEnd.Text = "结束符";
        // 
        // lblStart
        // 
        this.lblStart.AutoSize = true;
        this.lblStart.Font = new Font("宋体", 10f);
        this.lblStart.ForeColor = Color.White;
        this.lblStart.Location = new Point(25, 351);
        this.lblStart.Name = "lblStart";
        this.lblStart.Size = new Size(63, 14);
        this.lblStart.TabIndex = 33;
        this.lblStart.Text = "起始符";
        // 
        // lblFrame
        // 
        this.lblFrame.AutoSize = true;
        this.lblFrame.Font = new Font("宋体", 10f);
        this.lblFrame.ForeColor = Color.White;
        this.lblFrame.Location = new Point(52, 309);
        this.lblFrame.Name = "lblFrame";
        this.lblFrame.Size = new Size(35, 14);
        this.lblFrame.TabIndex = 32;
        this.lblFrame.Text = "帧长";
        // 
        // lblModel
        // 
        this.lblModel.AutoSize = true;
        this.lblModel.Font = new Font("宋体", 10f);
        this.lblModel.ForeColor = Color.White;
        this.lblModel.Location = new Point(52, 67);
        this.lblModel.Name = "lblModel";
        this.lblModel.Size = new Size(35, 14);
        this.lblModel.TabIndex = 30;
        this.lblModel.Text = "型号";
        // 
        // panelButtons
        // 
        this.panelButtons.BorderStyle = BorderStyle.Fixed3D;
        this.panelButtons.Controls.Add(this.btnDelete);
        this.panelButtons.Controls.Add(this.btnCancel);
        this.panelButtons.Controls.Add(this.btnSave);
        this.panelButtons.Controls.Add(this.btnEdit);
        this.panelButtons.Controls.Add(this.btnAdd);
        this.panelButtons.Dock = DockStyle.Top;
        this.panelButtons.Location = new Point(0, 0);
        this.panelButtons.Name = "panelButtons";
        this.panelButtons.Size = new Size(576, 65);
        this.panelButtons.TabIndex = 24;
        // 
        // btnDelete
        // 
        this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25f);
        this.btnDelete.Location = new Point(402, 18);
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.Size = new Size(68, 25);
        this.btnDelete.TabIndex = 22;
        this.btnDelete.Text = "删除";
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f);
        this.btnCancel.Location = new Point(300, 18);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(68, 25);
        this.btnCancel.TabIndex = 21;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // btnSave
        // 
        this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25f);
        this.btnSave.Location = new Point(197, 18);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new Size(68, 25);
        this.btnSave.TabIndex = 20;
        this.btnSave.Text = "保存";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // 
        // btnEdit
        // 
        this.btnEdit.Font = new Font("Microsoft Sans Serif", 8.25f);
        this.btnEdit.Location = new Point(106, 18);
        this.btnEdit.Name = "btnEdit";
        this.btnEdit.Size = new Size(68, 25);
        this.btnEdit.TabIndex = 19;
        this.btnEdit.Text = "修改";
        this.btnEdit.UseVisualStyleBackColor = true;
        this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Font = new Font("Microsoft Sans Serif", 8.25f);
        this.btnAdd.Location = new Point(17, 18);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new Size(68, 25);
        this.btnAdd.TabIndex = 18;
        this.btnAdd.Text = "新增";
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // 
        // MeterListForm
        // 
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(800, 586);
        this.Controls.Add(this.panelMain);
        this.Controls.Add(this.panel1);
        this.KeyPreview = true;
        this.Name = "FormMeter";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "仪表型号列表";
        this.Load += new EventHandler(this.FormEquipment_Load);
        this.KeyDown += new KeyEventHandler(this.FormEquipment_KeyDown);
        this.panel1.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.panelMain.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
