/*
 * Manages roles and the function buttons each role may use. The grid on the left lists the stored
 * roles, the tree on the right lists the buttons of the current edition, and the text box shows
 * the current role. On load the grid is bound and view mode is applied, which fills the tree from
 * the stored role-button links. Add and Edit switch to edit mode, where tree nodes get checkboxes.
 * Save writes the role row and then replaces its button links with the checked nodes. The fields
 * currentRoleId and isRenew carry state between LoadRole, the click handlers and ApplyMode.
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

public sealed class RoleManageForm : Form
{
    private Button btnAdd;
    private Button btnCancel;
    private Button btnDel;
    private Button btnEdit;
    private Button btnSave;
    private DataGridViewTextBoxColumn colRoleName;
    private IContainer components;
    /// <summary>
    /// Id of the role the tree was last loaded for. LoadRole sets it to the stored role's id, or to
    /// a fresh Guid when no role matches. btnSave_Click and btnDel_Click then use it to find,
    /// replace or delete that role's button links.
    /// </summary>
    private string currentRoleId = string.Empty;
    private DataGridView dgvRoles;
    private ImageList imageList;
    /// <summary>
    /// 0 while viewing, 1 while adding (set by btnAdd_Click), 2 while editing (set by
    /// btnEdit_Click). ApplyMode(1) resets it to 0. Only the value 1 changes behaviour, in
    /// ApplyMode and btnSave_Click.
    /// </summary>
    private int isRenew;
    private Label lblRoleName;
    private Panel panel1;
    private Panel panel2;
    private Panel panel3;
    private Panel panel4;
    private ContextMenuStrip selectContextMenu;
    private TableLayoutPanel tableLayoutPanel1;
    private ToolStripMenuItem tsmiSelectAll;
    private ToolStripMenuItem tsmiSelectReverse;
    private TreeView tvw;
    private TextBox txtRoleName;

    public RoleManageForm()
    {
        this.InitializeComponent();
        FormExt.EscapeToQuit(this);
        SkinManager.ApplySkin(this, true, new Control[0]);
    }

    /// <summary>
    /// Load handler, wired in InitializeComponent. BindData must run before ApplyMode, because
    /// ApplyMode reads the grid's current cell to choose which role to load into the tree.
    /// </summary>
    private void BindEvent(object sender, EventArgs e)
    {
        FormHelper.FormZooming(this, 0.5, 0.7);
        this.BindData();
        this.ApplyMode(1);
        // ApplyMode(1) enables Delete, so this check runs after it to keep Delete disabled when
        // there is no role to delete.
        if (this.dgvRoles.Rows.Count <= 0)
        {
            this.btnDel.Enabled = false;
        }
        MultiLanguage.Translate(base.Name, this, true);
    }

    /// <summary>
    /// Mode 0 is editing and mode 1 is viewing. Any other value leaves the controls as they are but
    /// still reloads the tree. Whichever mode is chosen, the tree's check state or images are
    /// refreshed for the role picked below.
    /// </summary>
    public void ApplyMode(int mode)
    {
        if (mode == 0)
        {
            this.btnAdd.Enabled = false;
            this.btnSave.Enabled = true;
            this.btnCancel.Enabled = true;
            this.btnDel.Enabled = false;
            this.txtRoleName.ReadOnly = false;
            this.tvw.CheckBoxes = true;
            // A 1-pixel-wide image list keeps the row height at 20 while hiding the state icons
            // during checkbox editing.
            this.tvw.ImageList = new ImageList { ImageSize = new Size(1, 20) };
            this.tvw.ContextMenuStrip = this.selectContextMenu;
        }
        else if (mode == 1)
        {
            this.isRenew = 0;
            this.btnAdd.Enabled = true;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnDel.Enabled = true;
            this.txtRoleName.ReadOnly = true;
            this.tvw.CheckBoxes = false;
            // In view mode, image index 1 marks a granted button and index 2 a denied one, as set
            // in LoadRole.
            this.tvw.ImageList = this.imageList;
            this.tvw.ContextMenuStrip = null;
        }
        // Reads the selected grid row, so the grid must hold at least one row and have a current
        // cell, or this throws.
        string roleName = this.dgvRoles.CurrentCell.Value.ToString();
        // When isRenew is 1 a new role is being added, so the tree loads for a role name looked up
        // through the string table instead of the selected row.
        if (this.isRenew == 1)
        {
            roleName = StringResources.gwx(1031566839);
        }
        this.LoadRole(roleName);
    }

    /// <summary>
    /// The role table is bound to column 0 (colRoleName). The same string-table entry serves as
    /// that column's DataPropertyName and as the key for translating its header. Rebinding moves
    /// the grid's current row, so callers that need a particular role must reselect it afterwards.
    /// </summary>
    private void BindData()
    {
        DataTable table = RoleBLL.Instance.GetDataTable(StringResources.gwx(1031565891), new object[0]);
        this.dgvRoles.Columns[0].HeaderText = MultiLanguage.Translate(StringResources.gwx(1031565847), StringResources.gwx(1031565828));
        this.dgvRoles.DataSource = table;
        this.dgvRoles.Columns[0].Width = 130;
        // Throws when the role table is empty, because row 0 does not exist.
        this.dgvRoles.Rows[0].Selected = true;
    }

    /// <summary>
    /// Builds or refreshes one top-level tree node per button in the edition's list. Each node is
    /// marked granted or denied for roleName: checkboxes are used when the tree is in edit mode and
    /// image indexes in view mode. currentRoleId is set first because the link lookup and later
    /// saves depend on it.
    /// </summary>
    private void LoadRole(string roleName)
    {
        RoleEntity entity = RoleBLL.Instance.Get(t => t.RoleName == roleName);
        if (entity != null)
        {
            this.txtRoleName.Text = MultiLanguage.Translate(entity.RoleName, string.Empty);
            this.currentRoleId = entity.Id;
        }
        else
        {
            this.txtRoleName.Text = string.Empty;
            // No stored role matches, so a fresh id is made; btnSave_Click stores a new role under
            // this id.
            this.currentRoleId = Guid.NewGuid().ToString();
        }
        // The button names come from StandardVer for the logged-in user's dogVerType, so different
        // editions show different sets of nodes.
        List<string> manageButtonString = new StandardVer(UserLoginManager.CurrentDogInfo.dogVerType).ManageButtonString;
        List<FunctionButtonEntity> buttonList = FunctionButtonBLL.Instance.GetList();
        // The edition's list of button names is mapped by English name; a name with no matching
        // button yields null, and the loop below would throw on it.
        List<FunctionButtonEntity> list = manageButtonString.Select<string, FunctionButtonEntity>(name => buttonList.FirstOrDefault<FunctionButtonEntity>(t => t.ButtonName == name)).ToList<FunctionButtonEntity>();
        RoleButtonBLL bll2 = RoleButtonBLL.Instance;
        // Must come after currentRoleId is set above. For a fresh Guid it returns no links, so
        // every node shows as denied unless the role name is one of the two protected ones.
        List<RoleButtonEntity> list2 = bll2.GetList(t => t.RoleId == this.currentRoleId);
        foreach (FunctionButtonEntity entity2 in list)
        {
            string buttonName = entity2.ButtonName;
            string id = entity2.Id;
            // Node Tag holds the button id and Name holds the button name. btnSave_Click reads Tag
            // back from each checked node.
            TreeNode node = new TreeNode();
            // Nodes are keyed by button name and reused, so calling this again only updates check
            // state and image and never adds duplicate nodes.
            TreeNode[] treeNodeArray = this.tvw.Nodes.Find(buttonName, false);
            if (treeNodeArray.Length > 0)
            {
                node = treeNodeArray[0];
            }
            else
            {
                node.Tag = id;
                node.Name = buttonName;
                node.Text = MultiLanguage.Translate(node.Name, string.Empty);
                this.tvw.Nodes.Add(node);
            }
            // Roles with these two names show every button as granted, whatever is stored for them
            // in the role-button table.
            if ((roleName == "管理员") || (roleName == "配货员"))
            {
                if (this.tvw.CheckBoxes)
                {
                    node.Checked = true;
                }
                else
                {
                    node.ImageIndex = 1;
                }
            }
            else if (list2.FirstOrDefault<RoleButtonEntity>(t => t.ButtonId == id) != null)
            {
                if (this.tvw.CheckBoxes)
                {
                    node.Checked = true;
                }
                else
                {
                    node.ImageIndex = 1;
                }
            }
            else if (!this.tvw.CheckBoxes)
            {
                node.ImageIndex = 2;
            }
            else
            {
                node.Checked = false;
            }
        }
    }

    /// <summary>
    /// isRenew is set to 1 before ApplyMode(0), so the tree loads for the string-table role name
    /// rather than the selected row. currentRoleId then holds that role's id or a new Guid, and
    /// btnSave_Click saves the new role under it.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        this.txtRoleName.Text = string.Empty;
        this.txtRoleName.ReadOnly = false;
        this.isRenew = 1;
        this.ApplyMode(0);
    }

    /// <summary>
    /// Discards unsaved checks and name changes by reloading the role of the selected grid row. It
    /// then returns to view mode.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.isRenew = 0;
        this.LoadRole(this.dgvRoles.CurrentCell.Value.ToString());
        this.ApplyMode(1);
    }

    /// <summary>
    /// The role row is deleted by the trimmed name in the text box. The links are deleted by
    /// currentRoleId, which LoadRole set for the role currently shown, so the two refer to the same
    /// role only if the text box still shows that role.
    /// </summary>
    private void btnDel_Click(object sender, EventArgs e)
    {
        // Only these two names are refused; ToLower leaves Chinese text unchanged.
        if ((this.txtRoleName.Text.ToLower() == "管理员") || (this.txtRoleName.Text.ToLower() == "配货员"))
        {
            MessageBox.Show(MultiLanguage.Translate("管理员，配货员，操作员，保管员为默认账户，不能删除", string.Empty));
        }
        else if (System.Windows.Forms.MessageBox.Show(MultiLanguage.Translate("确定删除该用户权限吗？删除后该用户权限下所有用户自动退出?", string.Empty), "确认删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            string roleName = this.txtRoleName.Text.Trim();
            RoleBLL instance = RoleBLL.Instance;
            // Button links are removed only if the role row was deleted, and the success message
            // then appears whether or not any link was removed.
            if (instance.Delete(t => t.RoleName == roleName) > 0)
            {
                RoleButtonBLL bll2 = RoleButtonBLL.Instance;
                bll2.Delete(t => t.RoleId == this.currentRoleId);
                MessageBox.Show(MultiLanguage.Translate("用户权限删除成功", string.Empty));
                this.BindData();
                // After rebinding, the tree is reloaded for the new current row only when a row
                // remains. The mode is left as it was.
                if (this.dgvRoles.Rows.Count > 0)
                {
                    this.LoadRole(this.dgvRoles.CurrentCell.Value.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Keeps the two protected roles from being edited. Any other role enters edit mode with
    /// isRenew set to 2, so a later save updates the existing role.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
        if ((this.txtRoleName.Text.ToLower() == "管理员") || (this.txtRoleName.Text.ToLower() == "配货员"))
        {
            MessageBox.Show(MultiLanguage.Translate("管理员及配货员账户不允许修改", "账户不允许修改"));
        }
        else
        {
            this.isRenew = 2;
            this.ApplyMode(0);
            // Set after ApplyMode(0), which makes the name editable, so an edit changes only the
            // buttons and never the role name.
            this.txtRoleName.ReadOnly = true;
        }
    }

    /// <summary>
    /// Saves the role row, then rewrites its button links from the checked top-level nodes.
    /// Example: adding "Weigher" finds no stored role, so a new entity takes currentRoleId from
    /// LoadRole. Editing an existing role finds it and keeps its Id. In both cases the links are
    /// deleted and reinserted under that Id.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        string roleName = this.txtRoleName.Text.Trim();
        // The lookup uses the trimmed name, but the entity is saved with the untrimmed text.
        RoleEntity entity = RoleBLL.Instance.Get(t => t.RoleName == roleName);
        if (entity == null)
        {
            entity = new RoleEntity();
            entity.Id = this.currentRoleId;
        }
        entity.RoleName = this.txtRoleName.Text;
        entity.Updator = UserLoginManager.UserName;
        entity.UpdateTime = new DateTime?(DateTime.Now);
        RoleBLL.Instance.Save(entity, entity.Id);
        // Links must use the id of the row just saved, which may differ from the one LoadRole
        // produced when a role with this name already existed.
        this.currentRoleId = entity.Id;
        List<string> buttonids = new List<string>();
        // Only top-level nodes are read, because LoadRole adds nothing deeper. Tag holds the
        // button id.
        foreach (TreeNode node in this.tvw.Nodes)
        {
            if (node.Checked)
            {
                buttonids.Add(node.Tag.ToString());
            }
        }
        // With nothing checked, the old links are only deleted and nothing is inserted.
        if (buttonids.Count > 0)
        {
            try
            {
                RoleButtonBLL bll2 = RoleButtonBLL.Instance;
                // The old links are cleared first so that the rows inserted next replace them; any
                // failure is only logged and the save goes on.
                bll2.Delete(t => t.RoleId == this.currentRoleId);
                List<RoleButtonEntity> entityList = new List<RoleButtonEntity>();
                foreach (string str in buttonids)
                {
                    RoleButtonEntity item = new RoleButtonEntity();
                    item.Create();
                    item.RoleId = this.currentRoleId;
                    item.ButtonId = str;
                    item.Updator = UserLoginManager.UserName;
                    item.UpdateTime = new DateTime?(DateTime.Now);
                    entityList.Add(item);
                }
                RoleButtonBLL.Instance.InsertByList(entityList);
            }
            catch (Exception exception)
            {
                LogHelper.Error("保存角色按钮关联出错", exception);
            }
        }
        else
        {
            RoleButtonBLL.Instance.Delete(t => t.RoleId == this.currentRoleId);
        }
        // Only a new role needs the grid rebound, so that its row exists. An edit keeps the
        // current row, and ApplyMode(1) reloads that role.
        if (this.isRenew == 1)
        {
            this.BindData();
            // After the grid is reloaded, the new role's row is selected so that ApplyMode(1)
            // shows it.
            for (int i = this.dgvRoles.Rows.Count - 1; i >= 0; i--)
            {
                // The search runs from the last row upwards and compares against the trimmed name.
                // The first match from the bottom becomes the current cell.
                if (this.dgvRoles.Rows[i].Cells[0].Value.ToString() == roleName)
                {
                    this.dgvRoles.CurrentCell = this.dgvRoles.Rows[i].Cells[0];
                    break;
                }
            }
        }
        this.ApplyMode(1);
    }

    /// <summary>
    /// Clicking a role leaves any edit in progress without saving: the role is loaded and view mode
    /// applied. The tree selection is cleared so no node stays highlighted.
    /// </summary>
    private void dgvRoles_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // Exceptions are swallowed, so clicks on a header or on an empty cell do nothing.
            string str = this.dgvRoles.CurrentCell.Value.ToString();
            this.LoadRole(str);
            this.ApplyMode(1);
            this.tvw.SelectedNode = null;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Context-menu handler. The menu is attached to the tree only in edit mode, so it acts on
    /// checkboxes. Example: if the first node is unchecked, every node becomes checked.
    /// </summary>
    private void SelectAll(object sender, EventArgs e)
    {
        if (this.tvw.Nodes.Count > 0)
        {
            // The first node's state decides the direction: every node is set to the opposite of
            // it, so a second click undoes the first.
            bool flag = !this.tvw.Nodes[0].Checked;
            foreach (TreeNode node in this.tvw.Nodes)
            {
                node.Checked = flag;
            }
        }
    }

    /// <summary>
    /// Flips each node's check individually. Example: with nodes checked, unchecked, checked, the
    /// result is unchecked, checked, unchecked.
    /// </summary>
    private void SelectReverse(object sender, EventArgs e)
    {
        if (this.tvw.Nodes.Count > 0)
        {
            foreach (TreeNode node in this.tvw.Nodes)
            {
                node.Checked = !node.Checked;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the role grid docked left, and the button bar above the tree docked to fill. It
    /// loads the tree's three-image list, whose indexes 1 and 2 LoadRole uses, wires every click
    /// handler, and hooks Load to BindEvent. The tree starts with checkboxes, but ApplyMode(1) on
    /// load turns them off.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RoleManageForm));
        this.panel1 = new Panel();
        this.dgvRoles = new DataGridView();
        this.colRoleName = new DataGridViewTextBoxColumn();
        this.panel2 = new Panel();
        this.panel3 = new Panel();
        this.tvw = new TreeView();
        this.imageList = new ImageList(this.components);
        this.panel4 = new Panel();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.txtRoleName = new TextBox();
        this.btnAdd = new Button();
        this.btnEdit = new Button();
        this.lblRoleName = new Label();
        this.btnDel = new Button();
        this.btnSave = new Button();
        this.btnCancel = new Button();
        this.selectContextMenu = new ContextMenuStrip(this.components);
        this.tsmiSelectAll = new ToolStripMenuItem();
        this.tsmiSelectReverse = new ToolStripMenuItem();
        this.panel1.SuspendLayout();
        ((ISupportInitialize)this.dgvRoles).BeginInit();
        this.panel2.SuspendLayout();
        this.panel3.SuspendLayout();
        this.panel4.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.selectContextMenu.SuspendLayout();
        base.SuspendLayout();
        // panel1
        this.panel1.BorderStyle = BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.dgvRoles);
        this.panel1.Dock = DockStyle.Left;
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = StringResources.gwx(1031720785);
        this.panel1.Size = new Size(200, 691);
        this.panel1.TabIndex = 24;
        // dgvRoles
        this.dgvRoles.AllowUserToAddRows = false;
        this.dgvRoles.AllowUserToDeleteRows = false;
        this.dgvRoles.BackgroundColor = Color.White;
        this.dgvRoles.BorderStyle = BorderStyle.Fixed3D;
        this.dgvRoles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvRoles.Columns.AddRange(new DataGridViewColumn[] { this.colRoleName });
        this.dgvRoles.Dock = DockStyle.Fill;
        this.dgvRoles.Location = new Point(0, 0);
        this.dgvRoles.Name = StringResources.gwx(1031565604);
        this.dgvRoles.ReadOnly = true;
        this.dgvRoles.RowHeadersWidth = 51;
        this.dgvRoles.RowTemplate.Height = 23;
        this.dgvRoles.ShowEditingIcon = false;
        this.dgvRoles.Size = new Size(198, 689);
        this.dgvRoles.TabIndex = 1;
        this.dgvRoles.CellClick += new DataGridViewCellEventHandler(this.dgvRoles_CellClick);
        // colRoleName
        this.colRoleName.DataPropertyName = StringResources.gwx(1031565847);
        this.colRoleName.HeaderText = StringResources.gwx(1031565583);
        this.colRoleName.MinimumWidth = 6;
        this.colRoleName.Name = StringResources.gwx(1031566290);
        this.colRoleName.ReadOnly = true;
        this.colRoleName.Width = 125;
        // panel2
        this.panel2.Controls.Add(this.panel3);
        this.panel2.Controls.Add(this.panel4);
        this.panel2.Dock = DockStyle.Fill;
        this.panel2.Location = new Point(200, 0);
        this.panel2.Name = StringResources.gwx(1031676826);
        this.panel2.Size = new Size(760, 691);
        this.panel2.TabIndex = 25;
        // panel3
        this.panel3.BorderStyle = BorderStyle.Fixed3D;
        this.panel3.Controls.Add(this.tvw);
        this.panel3.Dock = DockStyle.Fill;
        this.panel3.ForeColor = Color.White;
        this.panel3.Location = new Point(0, 101);
        this.panel3.Name = StringResources.gwx(1031711010);
        this.panel3.Size = new Size(760, 590);
        this.panel3.TabIndex = 24;
        // tvw
        this.tvw.CheckBoxes = true;
        this.tvw.Dock = DockStyle.Fill;
        this.tvw.Font = new Font(StringResources.gwx(1031706560), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.tvw.ImageIndex = 0;
        this.tvw.ImageList = this.imageList;
        this.tvw.Indent = 20;
        this.tvw.Location = new Point(0, 0);
        this.tvw.Name = StringResources.gwx(1031579971);
        this.tvw.SelectedImageIndex = 0;
        this.tvw.Size = new Size(756, 586);
        this.tvw.TabIndex = 0;
        // imageList
        this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.gwx(1031716996));
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringResources.gwx(1031675460));
        this.imageList.Images.SetKeyName(1, StringResources.gwx(1031565820));
        this.imageList.Images.SetKeyName(2, StringResources.gwx(1031565814));
        // panel4
        this.panel4.BorderStyle = BorderStyle.Fixed3D;
        this.panel4.Controls.Add(this.tableLayoutPanel1);
        this.panel4.Dock = DockStyle.Top;
        this.panel4.Location = new Point(0, 0);
        this.panel4.Name = StringResources.gwx(1031711031);
        this.panel4.Size = new Size(760, 101);
        this.panel4.TabIndex = 23;
        // tableLayoutPanel1
        this.tableLayoutPanel1.ColumnCount = 6;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
        this.tableLayoutPanel1.Controls.Add(this.btnAdd, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.txtRoleName, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnEdit, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblRoleName, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.btnDel, 4, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnSave, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
        this.tableLayoutPanel1.Location = new Point(4, 10);
        this.tableLayoutPanel1.Name = StringResources.gwx(1031709416);
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        this.tableLayoutPanel1.Size = new Size(644, 83);
        this.tableLayoutPanel1.TabIndex = 25;
        // txtRoleName
        this.txtRoleName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        this.tableLayoutPanel1.SetColumnSpan(this.txtRoleName, 2);
        this.txtRoleName.Location = new Point(110, 51);
        this.txtRoleName.Name = StringResources.gwx(1031565792);
        this.txtRoleName.Size = new Size(208, 21);
        this.txtRoleName.TabIndex = 23;
        // btnAdd
        this.btnAdd.Anchor = AnchorStyles.Right;
        this.btnAdd.Font = new Font(StringResources.gwx(1031583551), 8.25f);
        this.btnAdd.Location = new Point(14, 4);
        this.btnAdd.Name = StringResources.gwx(1031566214);
        this.btnAdd.Size = new Size(90, 33);
        this.btnAdd.TabIndex = 18;
        this.btnAdd.Text = StringResources.gwx(1031700437);
        this.btnAdd.UseVisualStyleBackColor = true;
        this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
        // btnEdit
        this.btnEdit.Anchor = AnchorStyles.Right;
        this.btnEdit.Font = new Font(StringResources.gwx(1031583551), 8.25f);
        this.btnEdit.Location = new Point(121, 4);
        this.btnEdit.Name = StringResources.gwx(1031565941);
        this.btnEdit.Size = new Size(90, 33);
        this.btnEdit.TabIndex = 24;
        this.btnEdit.Text = StringResources.gwx(1031583716);
        this.btnEdit.UseVisualStyleBackColor = true;
        this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
        // lblRoleName
        this.lblRoleName.Anchor = AnchorStyles.Right;
        this.lblRoleName.AutoSize = true;
        this.lblRoleName.BackColor = Color.FromArgb(0, 9, 40);
        this.lblRoleName.Font = new Font(StringResources.gwx(1031706560), 9f);
        this.lblRoleName.ForeColor = Color.White;
        this.lblRoleName.Location = new Point(45, 56);
        this.lblRoleName.Name = StringResources.gwx(1031708921);
        this.lblRoleName.Size = new Size(59, 12);
        this.lblRoleName.TabIndex = 1;
        this.lblRoleName.Text = StringResources.gwx(1031565778);
        // btnDel
        this.btnDel.Anchor = AnchorStyles.Right;
        this.btnDel.Font = new Font(StringResources.gwx(1031583551), 8.25f);
        this.btnDel.Location = new Point(442, 4);
        this.btnDel.Name = StringResources.gwx(1031731994);
        this.btnDel.Size = new Size(90, 33);
        this.btnDel.TabIndex = 22;
        this.btnDel.Text = StringResources.gwx(1031713475);
        this.btnDel.UseVisualStyleBackColor = true;
        this.btnDel.Click += new EventHandler(this.btnDel_Click);
        // btnSave
        this.btnSave.Anchor = AnchorStyles.Right;
        this.btnSave.Font = new Font(StringResources.gwx(1031583551), 8.25f);
        this.btnSave.Location = new Point(228, 4);
        this.btnSave.Name = StringResources.gwx(1031730471);
        this.btnSave.Size = new Size(90, 33);
        this.btnSave.TabIndex = 20;
        this.btnSave.Text = StringResources.gwx(1031722614);
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        // btnCancel
        this.btnCancel.Anchor = AnchorStyles.Right;
        this.btnCancel.Font = new Font(StringResources.gwx(1031583551), 8.25f);
        this.btnCancel.Location = new Point(335, 4);
        this.btnCancel.Name = StringResources.gwx(1031730487);
        this.btnCancel.Size = new Size(90, 33);
        this.btnCancel.TabIndex = 21;
        this.btnCancel.Text = StringResources.gwx(1031714099);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // selectContextMenu
        this.selectContextMenu.Items.AddRange(new ToolStripItem[] { this.tsmiSelectAll, this.tsmiSelectReverse });
        this.selectContextMenu.Name = StringResources.gwx(1031565765);
        this.selectContextMenu.Size = new Size(101, 48);
        // tsmiSelectAll
        this.tsmiSelectAll.Name = StringResources.gwx(1031565747);
        this.tsmiSelectAll.Size = new Size(100, 22);
        this.tsmiSelectAll.Text = StringResources.gwx(1031718399);
        this.tsmiSelectAll.Click += new EventHandler(this.SelectAll);
        // tsmiSelectReverse
        this.tsmiSelectReverse.Name = StringResources.gwx(1031565720);
        this.tsmiSelectReverse.Size = new Size(100, 22);
        this.tsmiSelectReverse.Text = StringResources.gwx(1031565710);
        this.tsmiSelectReverse.Click += new EventHandler(this.SelectReverse);
        // RoleManageForm
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.FromArgb(0, 9, 40);
        base.ClientSize = new Size(960, 691);
        base.Controls.Add(this.panel2);
        base.Controls.Add(this.panel1);
        base.Icon = (Icon)resources.GetObject(StringResources.gwx(1031702691));
        base.KeyPreview = true;
        base.Name = StringResources.gwx(1031571482);
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031565435);
        base.Load += new EventHandler(this.BindEvent);
        this.panel1.ResumeLayout(false);
        ((ISupportInitialize)this.dgvRoles).EndInit();
        this.panel2.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.selectContextMenu.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
