/*
 * Lets an operator manage login users. The grid on the left lists names from WS_Users. Picking one
 * fills the name and password boxes, a role tree (treeView2) showing the roles the user holds, and
 * a function-button tree (treeView1) showing the user's buttons. Add and Edit enter edit mode
 * through SetEditMode(0) and set editStatus, which btn_Save_Click reads to choose between
 * inserting a user and updating a password; it then syncs the user's UserRole rows with the
 * checked roles. The roleId field carries the shown user's UserID between InitButton, save and
 * delete, so InitButton must run before either of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using Weighing;

/// <summary>
/// 用户角色
/// </summary>
public sealed class UserPermissionForm : Form
{
    /// <summary>
    /// Only 0, 1 and 2 are used. SetEditMode(1) resets it to 0, so a nonzero value lasts only while
    /// an add or edit is open.
    /// </summary>
    private int editStatus = 0; //1 新增  //2 修改
    private System.ComponentModel.IContainer components = null;
    private Panel panelLeft;
    private DataGridView dataGridView2;
    private Panel panelRight;
    private Panel panelTrees;
    private Panel panelTop;
    private Button button1;
    private Label lblUserName;
    private Button btn_Save;
    private Label lblPassword;
    private Button btn_Edit;
    private Button btn_Add;
    private TextBox txtPassword;
    private TextBox txtUserName;
    private DataGridViewTextBoxColumn colName;
    private GroupBox grpButtons;
    /// <summary>
    /// Lists function buttons. Nothing in this form turns on its CheckBoxes, so membership shows
    /// through ImageIndex 1 or 2.
    /// </summary>
    private TreeView treeView1;
    private GroupBox grpRoles;
    /// <summary>
    /// Lists roles. Each node's Tag holds the role Id and its Name holds the role name, which is
    /// the key used to find the node again.
    /// </summary>
    private TreeView treeView2;
    private ImageList imageList2;
    private TableLayoutPanel tableLayoutPanel1;
    private Button btn_Cancle;
    /// <summary>
    /// Holds the UserID of the user InitButton last loaded, or a fresh Guid when no user matched.
    /// Save and delete key UserRole rows on it.
    /// </summary>
    private string roleId = string.Empty;
    public UserPermissionForm()
    {
        // Controls must exist before the escape handling and skin are applied to them.
        InitializeComponent();
        this.EscapeToQuit();
        SkinManager.ApplySkin(this, true);
    }

    private void UserPermissionForm_Load(object sender, EventArgs e)

    {
        // Init selects row 0, so the SetEditMode(1) call below has a current cell to load the
        // first user from.
        Init();
        // SetEditMode(1) always enables the delete button (button1), so the empty-grid check must
        // come after it or it would be overridden.
        SetEditMode(1);
        if (dataGridView2.Rows.Count <= 0)
        {
            button1.Enabled = false;
        }
        MultiLanguage.Translate(this.Name, this, true);
    }
    /// <summary>
    /// 设置控件，按钮状态
    /// <para>0:开始编辑  1：结束编辑</para>
    /// </summary>
    public void SetEditMode(int type)
    {
        // Type 0 locks navigation and unlocks Save/Cancel and the text boxes. Type 1 does the
        // reverse and clears editStatus. Any other value changes no controls but still reloads the
        // user below.
        if (type == 0)//开始编辑
        {
            btn_Edit.Enabled = false;
            btn_Add.Enabled = false;
            btn_Save.Enabled = true;
            btn_Cancle.Enabled = true;
            button1.Enabled = false;

            txtUserName.ReadOnly = false;
            txtPassword.ReadOnly = false;

            treeView2.CheckBoxes = true;
            // An empty ImageList with 24-pixel-high images keeps row height while the check boxes
            // take the place of the membership icons.
            treeView2.ImageList = new ImageList() { ImageSize = new System.Drawing.Size(1, 24) };
        }
        else if (type == 1)//结束编辑
        {
            editStatus = 0;
            btn_Edit.Enabled = true;
            btn_Add.Enabled = true;
            btn_Save.Enabled = false;
            btn_Cancle.Enabled = false;
            button1.Enabled = true;

            txtUserName.ReadOnly = true;
            txtPassword.ReadOnly = true;

            treeView2.CheckBoxes = false;
            // Restoring imageList2 brings back the icons that InitButton picks by ImageIndex 1 and
            // 2.
            treeView2.ImageList = imageList2;

        }
        // Runs after the controls are set because InitButton reads treeView2.CheckBoxes to choose
        // between checking nodes and setting icons.
        string roleName = dataGridView2.CurrentCell.Value.ToString();
        // Only reachable after btn_Add_Click. For type 1, editStatus was just set to 0. During an
        // add, the view is loaded for the fixed name instead of the selected row. If no user has
        // that name, the boxes stay blank and roleId becomes a new Guid, which Save uses as the
        // new UserID.
        if (editStatus == 1)
        {
            roleName = "超级管理员";
        }
        InitButton(roleName);
    }
    private void Init()
    {
        // Reloads the whole user list each time. Callers such as save and delete rely on it to
        // show added or removed rows.
        DataTable dt = UsersBLL.Instance.GetDataTable("SELECT NAME FROM WS_Users");
        dataGridView2.Columns[0].HeaderText = MultiLanguage.Translate("NAME");
        dataGridView2.DataSource = dt;
        dataGridView2.Columns[0].Width = 130;
        dataGridView2.Rows[0].Selected = true;
    }


    /// <summary>
    /// 初始化按钮列表
    /// </summary>
    private void InitButton(string roleName)
    {
        // An empty name leaves the boxes, roleId and both trees as they were.
        if (roleName.IsEmpty())
        {
            return;
        }
        var user = UsersBLL.Instance.Get(x => x.UserName == roleName);
        if (user != null)
        {
            txtUserName.Text = user.UserName;
            // The stored password goes through LicenseManage.Decode for display. btn_Save_Click
            // stores it through LicenseManage.Encode.
            txtPassword.Text = LicenseManage.Decode(user.Password);
            roleId = user.UserID;
        }
        else
        {
            txtUserName.Text = String.Empty;
            txtPassword.Text = String.Empty;
            roleId = Guid.NewGuid().ToString();
        }

        // Role membership is looked up by roleId, so it must be set above before this query.
        var userRole = UserRoleBLL.Instance.GetList(x => x.UserId == roleId);   // 显示角色
        var Roles = RoleBLL.Instance.GetList();

        TreeNode node, node1;
        foreach (var item in Roles)
        {
            var roleName1 = item.RoleName;
            var RoleId = item.Id;
            node = new TreeNode();
            // treeView2 is never cleared. Nodes are reused by name, and only their checked state
            // or icon is refreshed for the new user.
            var find = treeView2.Nodes.Find(roleName1, false);
            if (find.Length > 0)
            {
                node = find[0];
            }
            else
            {
                node.Tag = RoleId;
                node.Name = roleName1;
                var buff = MultiLanguage.Translate(node.Name);
                if (String.IsNullOrEmpty(buff))
                {
                    buff = MultiLanguage.Translate(node.Name);
                }
                node.Text = string.IsNullOrEmpty(buff) ? node.Name : buff;
                treeView2.Nodes.Add(node);
            }

            // The two branches follow the mode SetEditMode set. In edit mode the Checked state is
            // read later by save. Otherwise ImageIndex 1 marks a held role and 2 marks one not
            // held.
            if (userRole.FirstOrDefault(x => x.RoleId == item.Id) != null)
            {
                if (treeView2.CheckBoxes)
                {
                    node.Checked = true;
                }
                else
                {
                    node.ImageIndex = 1;
                }

            }
            else
            {
                if (!treeView2.CheckBoxes)
                {
                    node.ImageIndex = 2;
                }
                else
                {
                    node.Checked = false;
                }
            }
        }

        // Only button names in the StandardVer's ManageButtonString are listed, in that list's
        // order. Each name is matched to a FunctionButton by ButtonName.
        var Version = new StandardVer(UserLoginManager.CurrentDogInfo.dogVerType).ManageButtonString;
        var funcButtonAll = FunctionButtonBLL.Instance.GetList();
        var buttons = Version.Select(x => funcButtonAll.FirstOrDefault(b => b.ButtonName == x)).ToList();

        //角色按钮
        var belongButtons = RoleButtonBLL.Instance.GetUserButtons(roleId);
        // Unlike the role tree, the button tree is rebuilt from scratch for each user, so the Find
        // below only hits repeated names within one list.
        treeView1.Nodes.Clear();
        //显示角色权限
        foreach (var item in buttons)
        {
            var roleName1 = item.ButtonName;
            var buttonId = item.Id;
            node1 = new TreeNode();
            var find = treeView1.Nodes.Find(roleName1, false);
            if (find.Length > 0)
            {
                node1 = find[0];
            }
            else
            {
                node1.Tag = buttonId;
                node1.Name = roleName1;
                node1.Text = MultiLanguage.Translate(node1.Name);
                treeView1.Nodes.Add(node1);
            }

            if (belongButtons.FirstOrDefault(x => x.ButtonId == item.Id) != null)
            {
                if (treeView1.CheckBoxes)
                {
                    node1.Checked = true;
                }
                else
                {
                    node1.ImageIndex = 1;
                }
            }
            else
            {
                if (!treeView1.CheckBoxes)
                {
                    node1.ImageIndex = 2;
                }
            }
        }
    }

    /// <summary>
    /// 添加
    /// </summary>
    private void btn_Add_Click(object sender, EventArgs e)
    {
        // Clears the boxes before SetEditMode(0). SetEditMode may refill them if a user matches
        // the name it loads during an add.
        txtUserName.Text = string.Empty;
        txtPassword.Text = string.Empty;
        txtUserName.ReadOnly = false;
        editStatus = 1;
        SetEditMode(0);
    }

    /// <summary>
    /// 取消
    /// </summary>
    private void btn_Cancle_Click(object sender, EventArgs e)
    {
        // Reloading the selected row discards unsaved checks and text before the form leaves edit
        // mode.
        InitButton(dataGridView2.CurrentCell.Value.ToString());
        SetEditMode(1);
    }

    /// <summary>
    /// 保存
    /// </summary>
    private void btn_Save_Click(object sender, EventArgs e)
    {
        bool isDo = false;
        string username = txtUserName.Text.Trim();
        string password = txtPassword.Text.Trim();
        // Adding requires a name and password and refuses a name already in WS_Users. The new row
        // takes roleId as its UserID.
        if (editStatus == 1)
        {
            if (username.IsEmpty())
            {
                MessageBox.Show(MultiLanguage.Translate("请输入用户名!"));
                return;
            }
            if (password.IsEmpty())
            {
                MessageBox.Show(MultiLanguage.Translate("请输入密码!"));
                return;
            }
            var roleInfo = UsersBLL.Instance.Get(x => x.UserName == username);
            if (roleInfo != null)
            {
                MessageBox.Show(MultiLanguage.Translate("用户已存在!"));
                return;
            }
            roleInfo = new UsersEntity();
            roleInfo.UserID = roleId;
            roleInfo.UserName = username;
            roleInfo.Password = LicenseManage.Encode(password);
            roleInfo.CreatedTime = DateTime.Now;

            if (UsersBLL.Instance.Save(roleInfo, roleId) > 0)
            {
                isDo = true;
                // After the user row is stored, CopyShowFieldByUser is called with the new user
                // name.
                ShowFieldsViewBLL.Instance.CopyShowFieldByUser(username);
            }
        }
        if (editStatus == 2)
        {
            // An edit changes only the password and matches the row by user name. That is why
            // btn_Edit_Click keeps the name box read-only. A zero row count shows the message and
            // returns before roles are touched.
            if (UsersBLL.Instance.Execute("update WS_Users set Password=@2 where UserName=@1", username, LicenseManage.Encode(password)) > 0)
            {
                isDo = true;
            }
            else
            {
                MessageBox.Show(MultiLanguage.Translate("没有权限修改，请和管理员联系!"));
                return;
            }
        }
        // Collects the role Ids (node Tags) of checked roles.
        var nodeIds = new List<string>(); //控件节点
        //遍历treeView2的子节点ID
        foreach (TreeNode item in treeView2.Nodes)
        {
            if (item.Checked)
            {
                nodeIds.Add(item.Tag.ToString());
            }
        }
        // Syncs UserRole rows to the checked set. For example, if the user holds roles {A,B} and
        // {B,C} is checked, A's row is deleted, B stays and C is inserted below. ToList takes the
        // rows before any deletion.
        foreach (var ur in UserRoleBLL.Instance.GetList(x => x.UserId == roleId).ToList())
        {
            if (!nodeIds.Contains(ur.RoleId))
            {
                var urId = ur.Id;
                UserRoleBLL.Instance.Delete(x => x.Id == urId);
            }
        }
        if (nodeIds.Count > 0)
        {
            foreach (var item in nodeIds)// 角色创建
            {
                // An existing row for the same user and role is left alone, so saving twice adds
                // no duplicates.
                var roleInfo = UserRoleBLL.Instance.Get(x => x.UserId == roleId && x.RoleId == item);
                if (roleInfo == null)
                {
                    roleInfo = new UserRoleEntity();
                    roleInfo.Id = Guid.NewGuid().ToString();
                    roleInfo.UserId = roleId;
                    roleInfo.RoleId = item;
                    roleInfo.Updator = UserLoginManager.UserName;
                    roleInfo.UpdateTime = DateTime.Now;
                    UserRoleBLL.Instance.Save(roleInfo);
                }

            }
        }

        if (isDo)
        {
            if (editStatus == 1)
            {
                var username1 = txtUserName.Text;
                Init();

                // After Init reloads the grid, the new user's row is found by name so the
                // following SetEditMode(1) loads that user.
                for (int i = dataGridView2.Rows.Count - 1; i >= 0; i--)
                {
                    if (dataGridView2.Rows[i].Cells[0].Value.ToString() == username1)
                    {
                        dataGridView2.CurrentCell = dataGridView2.Rows[i].Cells[0];
                        break;
                    }
                }
            }

            UserPrivilegesHelper.RefreshCurrent();
            MessageBox.Show(MultiLanguage.Translate("保存成功！"));
        }
        // Always runs, even when nothing was saved. It clears editStatus and reloads the user in
        // the current cell.
        SetEditMode(1);
    }
    /// <summary>
    /// 删除
    /// </summary>
    private void btn_Delete_Click(object sender, EventArgs e)
    {

        string username = txtUserName.Text.Trim();
        // The user named "Administrator" cannot be deleted from this form.
        if (username == "Administrator")
        {
            MessageBox.Show(MultiLanguage.Translate("该用户不能删除!"));
            return;
        }
        if (MessageBox.Show(MultiLanguage.Translate("确认删除该用户?"), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            try
            {

                // The success message and reload appear only when both the user row and at least
                // one UserRole row for roleId are deleted. Any exception from either delete is
                // logged and swallowed.
                if (UsersBLL.Instance.Delete(x => x.UserName == username) > 0)
                {
                    if (UserRoleBLL.Instance.Delete(x => x.UserId == roleId) > 0)
                    {
                        MessageBox.Show(MultiLanguage.Translate("用户删除成功！"));
                        Init();
                        if (dataGridView2.Rows.Count > 0)
                        {
                            InitButton(dataGridView2.CurrentCell.Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除角色失败", ex);
            }
        }
    }

    /// <summary>
    /// 修改
    /// </summary>
    private void btn_Edit_Click(object sender, EventArgs e)
    {
        // SetEditMode(0) unlocks the name box, so it is locked again after the call. The update in
        // save finds the row by this name.
        editStatus = 2;
        SetEditMode(0);
        txtUserName.ReadOnly = true;
    }

    private void InitButtonOfRole(string roleId)
    {
        //加载现有系统的权限
        var Version = new StandardVer(UserLoginManager.CurrentDogInfo.dogVerType).ManageButtonString;
        var funcButtonAll = FunctionButtonBLL.Instance.GetList();
        var buttons = Version.Select(x => funcButtonAll.FirstOrDefault(b => b.ButtonName == x)).ToList();

        //角色按钮
        var belongButtons = RoleButtonBLL.Instance.GetList(x => x.RoleId == roleId);

        //显示角色权限
        foreach (var item in buttons)
        {
            var roleName = item.ButtonName;
            var buttonId = item.Id;
            TreeNode node = new TreeNode();
            // treeView1 is not cleared here. Nodes InitButton already made are reused by name, and
            // only their icons change.
            var find = treeView1.Nodes.Find(roleName, false);
            if (find.Length > 0)
            {
                node = find[0];
            }
            else
            {
                node.Tag = buttonId;
                node.Name = roleName;
                node.Text = MultiLanguage.Translate(node.Name);
                treeView1.Nodes.Add(node);
            }

            if (belongButtons.FirstOrDefault(x => x.ButtonId == item.Id) != null)
            {
                if (treeView1.CheckBoxes)
                {
                    node.Checked = true;
                }
                else
                {
                    node.ImageIndex = 1;
                }
            }
            else
            {
                if (!treeView1.CheckBoxes)
                {
                    node.ImageIndex = 2;
                }
            }
        }
    }

    private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // Loads the clicked user and leaves edit mode, dropping any unsaved changes.
            // Exceptions are logged and rethrown.
            string roleName = dataGridView2.CurrentCell.Value.ToString();
            InitButton(roleName);
            SetEditMode(1);
            // Clearing the selection lets AfterSelect fire again even if the same role node is
            // picked next.
            treeView2.SelectedNode = null;
        }
        catch (Exception ex)
        {
            LogHelper.Error("单击角色失败", ex);
            throw;
        }
    }

    private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // The Tag holds the role Id set in InitButton. The button tree then shows that role's
        // buttons instead of the user's.
        string id = e.Node.Tag.ToString();
        InitButtonOfRole(id);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a left-docked user grid and a right area. The right area has a top seven-column,
    /// three-row table: a 10-pixel spacer row, then the buttons row, then the name/password row.
    /// Below it sit the role tree and the button tree side by side. It also wires the grid click,
    /// tree selection, button clicks and Load handlers.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPermissionForm));
        panelLeft = new Panel();
        dataGridView2 = new DataGridView();
        colName = new DataGridViewTextBoxColumn();
        panelRight = new Panel();
        panelTrees = new Panel();
        grpButtons = new GroupBox();
        treeView1 = new TreeView();
        imageList2 = new ImageList(components);
        grpRoles = new GroupBox();
        treeView2 = new TreeView();
        panelTop = new Panel();
        tableLayoutPanel1 = new TableLayoutPanel();
        btn_Add = new Button();
        txtPassword = new TextBox();
        btn_Edit = new Button();
        lblPassword = new Label();
        txtUserName = new TextBox();
        btn_Save = new Button();
        lblUserName = new Label();
        button1 = new Button();
        btn_Cancle = new Button();
        panelLeft.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
        panelRight.SuspendLayout();
        panelTrees.SuspendLayout();
        grpButtons.SuspendLayout();
        grpRoles.SuspendLayout();
        panelTop.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelLeft
        // 
        panelLeft.BorderStyle = BorderStyle.FixedSingle;
        panelLeft.Controls.Add(dataGridView2);
        panelLeft.Dock = DockStyle.Left;
        panelLeft.Location = new System.Drawing.Point(0, 0);
        panelLeft.Name = StringResources.gwx(1031720785);
        panelLeft.Size = new System.Drawing.Size(200, 691);
        panelLeft.TabIndex = 24;
        // 
        // dataGridView2
        // 
        dataGridView2.AllowUserToAddRows = false;
        dataGridView2.AllowUserToDeleteRows = false;
        dataGridView2.BackgroundColor = System.Drawing.Color.White;
        dataGridView2.BorderStyle = BorderStyle.Fixed3D;
        dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridView2.Columns.AddRange(new DataGridViewColumn[] { colName });
        dataGridView2.Dock = DockStyle.Fill;
        dataGridView2.Location = new System.Drawing.Point(0, 0);
        dataGridView2.Name = StringResources.gwx(1031566309);
        dataGridView2.ReadOnly = true;
        dataGridView2.RowHeadersWidth = 51;
        dataGridView2.RowTemplate.Height = 23;
        dataGridView2.ShowEditingIcon = false;
        dataGridView2.Size = new System.Drawing.Size(198, 689);
        dataGridView2.TabIndex = 1;
        dataGridView2.CellClick += new DataGridViewCellEventHandler(dataGridView2_CellClick);
        // 
        // colName
        // 
        colName.DataPropertyName = "NAME";
        colName.HeaderText = StringResources.gwx(1031723803);
        colName.MinimumWidth = 6;
        colName.Name = StringResources.gwx(1031566290);
        colName.ReadOnly = true;
        colName.Width = 125;
        // 
        // panelRight
        // 
        panelRight.Controls.Add(panelTrees);
        panelRight.Controls.Add(panelTop);
        panelRight.Dock = DockStyle.Fill;
        panelRight.Location = new System.Drawing.Point(200, 0);
        panelRight.Name = StringResources.gwx(1031676826);
        panelRight.Size = new System.Drawing.Size(760, 691);
        panelRight.TabIndex = 25;
        // 
        // panelTrees
        // 
        panelTrees.BorderStyle = BorderStyle.Fixed3D;
        panelTrees.Controls.Add(grpButtons);
        panelTrees.Controls.Add(grpRoles);
        panelTrees.Dock = DockStyle.Fill;
        panelTrees.ForeColor = System.Drawing.Color.White;
        panelTrees.Location = new System.Drawing.Point(0, 101);
        panelTrees.Name = StringResources.gwx(1031711010);
        panelTrees.Size = new System.Drawing.Size(760, 590);
        panelTrees.TabIndex = 24;
        // 
        // grpButtons
        // 
        grpButtons.Controls.Add(treeView1);
        grpButtons.Dock = DockStyle.Fill;
        grpButtons.ForeColor = System.Drawing.Color.White;
        grpButtons.Location = new System.Drawing.Point(409, 0);
        grpButtons.Name = StringResources.gwx(1031718275);
        grpButtons.Size = new System.Drawing.Size(347, 586);
        grpButtons.TabIndex = 3;
        grpButtons.TabStop = false;
        grpButtons.Text = StringResources.gwx(1031566272);
        // 
        // treeView1
        // 
        treeView1.Dock = DockStyle.Fill;
        treeView1.Font = new System.Drawing.Font(StringResources.gwx(1031706560), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
        treeView1.ImageIndex = 0;
        treeView1.ImageList = imageList2;
        treeView1.Location = new System.Drawing.Point(3, 17);
        treeView1.Name = StringResources.gwx(1031566261);
        treeView1.SelectedImageIndex = 0;
        treeView1.Size = new System.Drawing.Size(341, 566);
        treeView1.TabIndex = 1;
        // 
        // imageList2
        // 
        imageList2.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.gwx(1031716996));
        imageList2.TransparentColor = System.Drawing.Color.Transparent;
        imageList2.Images.SetKeyName(0, StringResources.gwx(1031675460));
        imageList2.Images.SetKeyName(1, StringResources.gwx(1031784403));
        imageList2.Images.SetKeyName(2, StringResources.gwx(1031784409));
        // 
        // grpRoles
        // 
        grpRoles.Controls.Add(treeView2);
        grpRoles.Dock = DockStyle.Left;
        grpRoles.ForeColor = System.Drawing.Color.White;
        grpRoles.Location = new System.Drawing.Point(0, 0);
        grpRoles.Name = StringResources.gwx(1031709091);
        grpRoles.Size = new System.Drawing.Size(409, 586);
        grpRoles.TabIndex = 2;
        grpRoles.TabStop = false;
        grpRoles.Text = StringResources.gwx(1031566232);
        // 
        // treeView2
        // 
        treeView2.Dock = DockStyle.Fill;
        treeView2.Font = new System.Drawing.Font(StringResources.gwx(1031706560), 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
        treeView2.ImageIndex = 0;
        treeView2.ImageList = imageList2;
        treeView2.Location = new System.Drawing.Point(3, 17);
        treeView2.Name = StringResources.gwx(1031566217);
        treeView2.SelectedImageIndex = 0;
        treeView2.Size = new System.Drawing.Size(403, 566);
        treeView2.TabIndex = 1;
        treeView2.AfterSelect += new TreeViewEventHandler(treeView2_AfterSelect);
        // 
        // panelTop
        // 
        panelTop.BorderStyle = BorderStyle.Fixed3D;
        panelTop.Controls.Add(tableLayoutPanel1);
        panelTop.Dock = DockStyle.Top;
        panelTop.Location = new System.Drawing.Point(0, 0);
        panelTop.Name = StringResources.gwx(1031711031);
        panelTop.Size = new System.Drawing.Size(760, 101);
        panelTop.TabIndex = 23;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 7;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572f));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28572f));
        tableLayoutPanel1.Controls.Add(btn_Add, 0, 1);
        tableLayoutPanel1.Controls.Add(txtPassword, 3, 2);
        tableLayoutPanel1.Controls.Add(btn_Edit, 1, 1);
        tableLayoutPanel1.Controls.Add(lblPassword, 2, 2);
        tableLayoutPanel1.Controls.Add(txtUserName, 1, 2);
        tableLayoutPanel1.Controls.Add(btn_Save, 2, 1);
        tableLayoutPanel1.Controls.Add(lblUserName, 0, 2);
        tableLayoutPanel1.Controls.Add(button1, 4, 1);
        tableLayoutPanel1.Controls.Add(btn_Cancle, 3, 1);
        tableLayoutPanel1.Dock = DockStyle.Top;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Name = StringResources.gwx(1031709416);
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        tableLayoutPanel1.Size = new System.Drawing.Size(756, 93);
        tableLayoutPanel1.TabIndex = 25;
        // 
        // btn_Add
        // 
        btn_Add.Anchor = AnchorStyles.Right;
        btn_Add.Font = new System.Drawing.Font(StringResources.gwx(1031583551), 8.25f);
        btn_Add.Location = new System.Drawing.Point(20, 13);
        btn_Add.Name = StringResources.gwx(1031566214);
        btn_Add.Size = new System.Drawing.Size(84, 35);
        btn_Add.TabIndex = 18;
        btn_Add.Text = StringResources.gwx(1031700437);
        btn_Add.UseVisualStyleBackColor = true;
        btn_Add.Click += new EventHandler(btn_Add_Click);
        // 
        // txtPassword
        // 
        txtPassword.Anchor = AnchorStyles.Left;
        txtPassword.Location = new System.Drawing.Point(326, 61);
        txtPassword.Name = StringResources.gwx(1031676052);
        txtPassword.PasswordChar = '●';
        txtPassword.Size = new System.Drawing.Size(100, 21);
        txtPassword.TabIndex = 24;
        // 
        // btn_Edit
        // 
        btn_Edit.Anchor = AnchorStyles.Right;
        btn_Edit.Font = new System.Drawing.Font(StringResources.gwx(1031583551), 8.25f);
        btn_Edit.Location = new System.Drawing.Point(128, 13);
        btn_Edit.Name = StringResources.gwx(1031565941);
        btn_Edit.Size = new System.Drawing.Size(84, 35);
        btn_Edit.TabIndex = 19;
        btn_Edit.Text = StringResources.gwx(1031583716);
        btn_Edit.UseVisualStyleBackColor = true;
        btn_Edit.Click += new EventHandler(btn_Edit_Click);
        // 
        // lblPassword
        // 
        lblPassword.Anchor = AnchorStyles.Right;
        lblPassword.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        lblPassword.Font = new System.Drawing.Font(StringResources.gwx(1031706560), 9f);
        lblPassword.ForeColor = System.Drawing.Color.White;
        lblPassword.Location = new System.Drawing.Point(288, 66);
        lblPassword.Name = StringResources.gwx(1031708899);
        lblPassword.Size = new System.Drawing.Size(32, 12);
        lblPassword.TabIndex = 16;
        lblPassword.Text = StringResources.gwx(1031723798);
        // 
        // txtUserName
        // 
        txtUserName.Anchor = AnchorStyles.Left;
        txtUserName.Location = new System.Drawing.Point(110, 61);
        txtUserName.Name = StringResources.gwx(1031679848);
        txtUserName.Size = new System.Drawing.Size(100, 21);
        txtUserName.TabIndex = 23;
        // 
        // btn_Save
        // 
        btn_Save.Anchor = AnchorStyles.Right;
        btn_Save.Font = new System.Drawing.Font(StringResources.gwx(1031583551), 8.25f);
        btn_Save.Location = new System.Drawing.Point(236, 13);
        btn_Save.Name = StringResources.gwx(1031730471);
        btn_Save.Size = new System.Drawing.Size(84, 35);
        btn_Save.TabIndex = 20;
        btn_Save.Text = StringResources.gwx(1031722614);
        btn_Save.UseVisualStyleBackColor = true;
        btn_Save.Click += new EventHandler(btn_Save_Click);
        // 
        // lblUserName
        // 
        lblUserName.Anchor = AnchorStyles.Right;
        lblUserName.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        lblUserName.Font = new System.Drawing.Font(StringResources.gwx(1031706560), 9f);
        lblUserName.ForeColor = System.Drawing.Color.White;
        lblUserName.Location = new System.Drawing.Point(59, 66);
        lblUserName.Name = StringResources.gwx(1031708921);
        lblUserName.Size = new System.Drawing.Size(45, 12);
        lblUserName.TabIndex = 1;
        lblUserName.Text = StringResources.gwx(1031723803);
        // 
        // button1
        // 
        button1.Anchor = AnchorStyles.Right;
        button1.Font = new System.Drawing.Font(StringResources.gwx(1031583551), 8.25f);
        button1.Location = new System.Drawing.Point(452, 13);
        button1.Name = StringResources.gwx(1031731994);
        button1.Size = new System.Drawing.Size(84, 35);
        button1.TabIndex = 22;
        button1.Text = StringResources.gwx(1031713475);
        button1.UseVisualStyleBackColor = true;
        button1.Click += new EventHandler(btn_Delete_Click);
        // 
        // btn_Cancle
        // 
        btn_Cancle.Anchor = AnchorStyles.Right;
        btn_Cancle.Font = new System.Drawing.Font(StringResources.gwx(1031583551), 8.25f);
        btn_Cancle.Location = new System.Drawing.Point(344, 13);
        btn_Cancle.Name = StringResources.gwx(1031730487);
        btn_Cancle.Size = new System.Drawing.Size(84, 35);
        btn_Cancle.TabIndex = 21;
        btn_Cancle.Text = StringResources.gwx(1031565925);
        btn_Cancle.UseVisualStyleBackColor = true;
        btn_Cancle.Click += new EventHandler(btn_Cancle_Click);
        // 
        // UserPermissionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        this.ClientSize = new System.Drawing.Size(960, 691);
        this.Controls.Add(panelRight);
        this.Controls.Add(panelLeft);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.KeyPreview = true;
        this.Name = StringResources.gwx(1031571467);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031565918);
        this.Load += new EventHandler(UserPermissionForm_Load);
        panelLeft.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
        panelRight.ResumeLayout(false);
        panelTrees.ResumeLayout(false);
        grpButtons.ResumeLayout(false);
        grpRoles.ResumeLayout(false);
        panelTop.ResumeLayout(false);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
    }
}
