/*
 * Edits scheduled jobs stored through Sys_TaskBLL and pushes their enabled state to
 * SchedulerHelper. On construction it fills the assembly combo box with the task types found in
 * the model namespace, then lists the stored jobs in the left menu. Clicking a menu entry puts
 * that job's id into keyValue and loads its fields. Add clears keyValue so the next Save inserts a
 * new record. Save, Delete and parameter setting all act on whatever keyValue currently holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using SydaDor.Plugin;
using SydaDor.Scheduler;
using SydaDor.Scheduler.BLL;
using Sunny.UI;
using AssemblyHelper = SydaDor.Common.AssemblyHelper;

namespace Weighing
{
    /// <summary>
    /// 定时任务表单
    /// </summary>
    public class TaskForm : PluginForm
    {
     public List<Sys_TaskEntity> taskList;
        /// <summary>
        /// Id of the job being edited. It is shared by the save, delete and setting handlers, and
        /// it is cleared by Add so that the next save creates a new record.
        /// </summary>
        private string keyValue;

        private IContainer components;
        private UINavMenu leftMenu;
        private UIComboBox cbAssembly;
        private UIButton btnClose;
        private UIButton btnSave;
        private UITextBox txtCron;
        private UITextBox txtTaskName;
        private UITextBox txtGroupName;
        private UILabel lblRemark;
        private UILabel lblCron;
        private UILabel lblAssembly;
        private UILabel lblTaskName;
        private UILabel lblGroupName;
        private UICheckBox cbEnable;
        private UIButton btnCron;
        private UITextBox txtRemark;
        private UIButton btnAdd;
        private UIButton btnDelete;
        private UIButton btnSetting;

        public TaskForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it binds data into controls that method
            // creates.
            InitControl();
        }

        private void InitControl()
        {
            // The returned map's keys are what gets stored in F_Assembly, and its values are types
            // instantiated with Activator, so each needs a parameterless constructor.
            var assemblyties = AssemblyHelper.Instance.LoadAssembly(EntApp.Instance.ModelNamespace);

            //绑定类库
            var model = new Dictionary<string, string>();
            foreach (var item in assemblyties)
            {
                // Types that do not implement ITask are skipped and never appear in the combo box.
                var task = Activator.CreateInstance(item.Value) as ITask;
                if (task == null)
                    continue;

                var name = task.GetPluginName();
                model.Add(item.Key, name);
            }

            cbAssembly.DisplayMember = "Value";
            cbAssembly.ValueMember = "Key";
            // Binds KeyValuePair items: the plugin name is shown, and SelectedValue yields the key
            // that Save writes to F_Assembly.
            cbAssembly.DataSource = model.ToList();
            refresh();
        }

        private void refresh()
        {
            leftMenu.Nodes.Clear();
            // 获取任务列表
            var row = Sys_TaskBLL.Instance.GetList(x => x.F_JobName != string.Empty);
            if (row?.Count > 0)
            {
                foreach (var item in row)
                {
                    var text = item.F_JobName;
                    var name = item.F_Id.ToString();
                    // The node Name carries the job id and the Text carries the job name;
                    // leftMenu_MenuItemClick reads the Name back into keyValue.
                    leftMenu.Nodes.Add(name, text);
                }
                leftMenu.SelectFirst();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // 获取实体
            var entity = Sys_TaskBLL.Instance.Get(x => x.F_Id == keyValue);
            // No stored job matches keyValue, for example after Add. A new entity is created
            // instead, and its id is copied to keyValue so later saves update this same record.
            if (entity == null)
            {
                entity = new Sys_TaskEntity();
                entity.Create();
                keyValue = entity.F_Id;
            }
            entity.F_JobName = txtTaskName.Text.Trim();
            entity.F_JobGroup = txtGroupName.Text.Trim();
            entity.F_Assembly = cbAssembly.SelectedValue.ToString();
            // Kept as the string form of JobTypeEnum.MyTask, which is the job type used when
            // scheduling below.
            entity.F_JobType = "MyTask";
            entity.F_Cron = txtCron.Text.Trim();
            entity.F_Status = cbEnable.Checked ? 1 : 0;
            entity.F_Remark = txtRemark.Text;
            entity.F_DeleteMark = 0;

            // A row count above zero is treated as success.
            var rows = Sys_TaskBLL.Instance.Save(entity, keyValue);
            if (rows > 0)
            {
                // 重新加载任务
                refresh();
                if (entity.F_Status == 0)
                {
                    // 只停止任务
                    var res = await SchedulerHelper.Instance.StopOrDelScheduleJobAsync(entity.F_JobGroup, entity.F_JobName, false);
                    if (res.Type == ResultType.Success)
                        App.SuccessTip(res.Message);
                    else
                        App.ErrorTip(res.Message);
                }
                else
                {
                    // 启用后重新加载任务
                    var para = new ScheduleModel();
                    para.JobName = entity.F_JobName;
                    para.JobGroup = entity.F_JobGroup;
                    para.TriggerType = TriggerTypeEnum.Cron;
                    para.Cron = entity.F_Cron;
                    para.JobType = JobTypeEnum.MyTask;
                    para.Assembly = entity.F_Assembly;
                    var res = await SchedulerHelper.Instance.AddScheduleJobAsync(para, null);
                    if (res.Type == ResultType.Success)
                        App.SuccessTip("任务加载成功");
                    else
                        App.ErrorTip(res.Message);
                }

                // Shown after the scheduler's own tip, whether or not the scheduler step
                // succeeded.
                App.SuccessTip(@"保存成功");
            }
            else
            {
                App.ErrorTip(@"保存失败");
            }
        }

        private void btnCron_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current expression. Afterwards the text box always takes
            // the dialog's QuartzCron value.
            using (var frm = new QuartzForm(txtCron.Text))
            {
                frm.ShowDialog(this);
                txtCron.Text = frm.QuartzCron;
            }
        }

        private void leftMenu_MenuItemClick(TreeNode node, NavMenuItem item, int pageIndex)
        {
            if (node == null)
                return;

            // The node Name holds the job's F_Id, as set in refresh.
            keyValue = node.Name;
            setData(keyValue);
        }

        private void setData(string keyValue)
        {
            var entity = Sys_TaskBLL.Instance.Get(x => x.F_Id == keyValue);
            if (entity == null)
                return;

            txtTaskName.Text = entity.F_JobName;
            txtGroupName.Text = entity.F_JobGroup;
            txtCron.Text = entity.F_Cron;
            // Selects the combo item whose key matches the stored F_Assembly.
            cbAssembly.SelectedValue = entity.F_Assembly;
            cbEnable.Checked = entity.F_Status == 1;
            txtRemark.Text = entity.F_Remark;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty key makes the next Save find no entity and insert a new one.
            keyValue = string.Empty;
            txtTaskName.Text = string.Empty;
            txtGroupName.Text = string.Empty;
            cbAssembly.Text = string.Empty;
            // Default Quartz expression: every 10 seconds, starting at second 0.
            txtCron.Text = @"0/10 * * * * ? ";
            cbEnable.Checked = true;
            txtRemark.Text = string.Empty;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (keyValue.IsEmpty())
            {
                App.ErrorTip(@"请选择要删除的定时任务,可从列表拖入或在添加区域选择任务");
                return;
            }

            // Removes the stored record for the current key and, on success, rebuilds the menu.
            var rows = Sys_TaskBLL.Instance.Delete(x => x.F_Id == this.keyValue);
            if (rows > 0)
            {
                refresh();
                App.SuccessTip("删除成功");
            }
            else
            {
                App.ErrorTip("删除失败");
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (keyValue.IsEmpty())
            {
                App.ErrorTip(@"请选择要编辑的定时任务");
                return;
            }
            var row = Sys_TaskBLL.Instance.Get(x => x.F_Id == keyValue);
            // The stored F_Assembly key is looked up in a fresh type map. If either the job or the
            // key is missing, nothing happens.
            if (row != null && AssemblyHelper.Instance.LoadAssembly(EntApp.Instance.ModelNamespace).TryGetValue(row.F_Assembly, out var task))
            {
                try
                {
                    if (Activator.CreateInstance(task) is ITask iTask)
                    {
                        // The parameter form is opened on a new instance of the job's task type.
                        iTask.OpenForm();
                    }
                    else
                    {
                        App.ErrorTip(@"打开参数设置失败");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("参数设置加载失败", ex);
                    // The exception is logged, then rethrown to the click handler's caller.
                    throw;
                }
            }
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
        /// Creates and places the controls and wires each button and the menu to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            leftMenu = new UINavMenu();
            cbAssembly = new UIComboBox();
            btnClose = new UIButton();
            btnSave = new UIButton();
            txtCron = new UITextBox();
            txtTaskName = new UITextBox();
            txtGroupName = new UITextBox();
            lblRemark = new UILabel();
            lblCron = new UILabel();
            lblAssembly = new UILabel();
            lblTaskName = new UILabel();
            lblGroupName = new UILabel();
            cbEnable = new UICheckBox();
            btnCron = new UIButton();
            txtRemark = new UITextBox();
            btnAdd = new UIButton();
            btnDelete = new UIButton();
            btnSetting = new UIButton();
            SuspendLayout();
            // 
            // leftMenu
            // 
            leftMenu.BorderStyle = BorderStyle.None;
            leftMenu.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            leftMenu.Font = new Font("微软雅黑", 12F);
            leftMenu.FullRowSelect = true;
            leftMenu.ItemHeight = 50;
            leftMenu.Location = new Point(14, 49);
            leftMenu.MenuStyle = UIMenuStyle.Custom;
            leftMenu.Name = "leftMenu";
            leftMenu.ShowLines = false;
            leftMenu.Size = new Size(220, 463);
            leftMenu.Style = UIStyle.Custom;
            leftMenu.StyleCustomMode = true;
            leftMenu.TabIndex = 4;
            leftMenu.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            leftMenu.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            leftMenu.MenuItemClick += leftMenu_MenuItemClick;
            // 
            // cbAssembly
            // 
            cbAssembly.DataSource = null;
            cbAssembly.FillColor = Color.White;
            cbAssembly.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cbAssembly.Location = new Point(383, 194);
            cbAssembly.Margin = new Padding(4, 5, 4, 5);
            cbAssembly.MinimumSize = new Size(63, 0);
            cbAssembly.Name = "cbAssembly";
            cbAssembly.Padding = new Padding(0, 0, 30, 2);
            cbAssembly.Size = new Size(300, 35);
            cbAssembly.TabIndex = 17;
            cbAssembly.TextAlignment = ContentAlignment.MiddleLeft;
            cbAssembly.Watermark = "";
            cbAssembly.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // btnClose
            // 
            btnClose.Cursor = Cursors.Hand;
            btnClose.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnClose.Location = new Point(563, 477);
            btnClose.MinimumSize = new Size(1, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(120, 35);
            btnClose.TabIndex = 15;
            btnClose.Text = "关闭";
            btnClose.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnClose.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnClose.Click += btnClose_Click;
            // 
            // btnSave
            // 
            btnSave.Cursor = Cursors.Hand;
            btnSave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSave.Location = new Point(383, 424);
            btnSave.MinimumSize = new Size(1, 1);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(120, 35);
            btnSave.TabIndex = 16;
            btnSave.Text = "保存";
            btnSave.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSave.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnSave.Click += btnSave_Click;
            // 
            // txtCron
            // 
            txtCron.Cursor = Cursors.IBeam;
            txtCron.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtCron.Location = new Point(383, 245);
            txtCron.Margin = new Padding(4, 5, 4, 5);
            txtCron.MinimumSize = new Size(1, 16);
            txtCron.Name = "txtCron";
            txtCron.ShowText = false;
            txtCron.Size = new Size(300, 35);
            txtCron.TabIndex = 12;
            txtCron.TextAlignment = ContentAlignment.MiddleLeft;
            txtCron.Watermark = "";
            txtCron.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // txtTaskName
            // 
            txtTaskName.Cursor = Cursors.IBeam;
            txtTaskName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtTaskName.Location = new Point(383, 139);
            txtTaskName.Margin = new Padding(4, 5, 4, 5);
            txtTaskName.MinimumSize = new Size(1, 16);
            txtTaskName.Name = "txtTaskName";
            txtTaskName.ShowText = false;
            txtTaskName.Size = new Size(300, 35);
            txtTaskName.TabIndex = 13;
            txtTaskName.TextAlignment = ContentAlignment.MiddleLeft;
            txtTaskName.Watermark = "";
            txtTaskName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // txtGroupName
            // 
            txtGroupName.Cursor = Cursors.IBeam;
            txtGroupName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtGroupName.Location = new Point(383, 88);
            txtGroupName.Margin = new Padding(4, 5, 4, 5);
            txtGroupName.MinimumSize = new Size(1, 16);
            txtGroupName.Name = "txtGroupName";
            txtGroupName.ShowText = false;
            txtGroupName.Size = new Size(300, 35);
            txtGroupName.TabIndex = 14;
            txtGroupName.TextAlignment = ContentAlignment.MiddleLeft;
            txtGroupName.Watermark = "";
            txtGroupName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblRemark
            // 
            lblRemark.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblRemark.Location = new Point(256, 301);
            lblRemark.Name = "lblRemark";
            lblRemark.Size = new Size(120, 35);
            lblRemark.TabIndex = 5;
            lblRemark.Text = "备注";
            lblRemark.TextAlign = ContentAlignment.MiddleRight;
            lblRemark.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblCron
            // 
            lblCron.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblCron.Location = new Point(256, 249);
            lblCron.Name = "lblCron";
            lblCron.Size = new Size(120, 35);
            lblCron.TabIndex = 6;
            lblCron.Text = "Cron表达式";
            lblCron.TextAlign = ContentAlignment.MiddleRight;
            lblCron.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblAssembly
            // 
            lblAssembly.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblAssembly.Location = new Point(256, 197);
            lblAssembly.Name = "lblAssembly";
            lblAssembly.Size = new Size(120, 35);
            lblAssembly.TabIndex = 7;
            lblAssembly.Text = "任务类库";
            lblAssembly.TextAlign = ContentAlignment.MiddleRight;
            lblAssembly.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblTaskName
            // 
            lblTaskName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTaskName.Location = new Point(256, 140);
            lblTaskName.Name = "lblTaskName";
            lblTaskName.Size = new Size(120, 35);
            lblTaskName.TabIndex = 9;
            lblTaskName.Text = "任务名称";
            lblTaskName.TextAlign = ContentAlignment.MiddleRight;
            lblTaskName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // lblGroupName
            // 
            lblGroupName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblGroupName.Location = new Point(256, 88);
            lblGroupName.Name = "lblGroupName";
            lblGroupName.Size = new Size(120, 35);
            lblGroupName.TabIndex = 10;
            lblGroupName.Text = "任务分组";
            lblGroupName.TextAlign = ContentAlignment.MiddleRight;
            lblGroupName.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // cbEnable
            // 
            cbEnable.Cursor = Cursors.Hand;
            cbEnable.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cbEnable.Location = new Point(379, 49);
            cbEnable.MinimumSize = new Size(1, 1);
            cbEnable.Name = "cbEnable";
            cbEnable.Padding = new Padding(22, 0, 0, 0);
            cbEnable.Size = new Size(150, 29);
            cbEnable.TabIndex = 19;
            cbEnable.Text = "启用";
            cbEnable.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // btnCron
            // 
            btnCron.Cursor = Cursors.Hand;
            btnCron.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCron.Location = new Point(697, 245);
            btnCron.MinimumSize = new Size(1, 1);
            btnCron.Name = "btnCron";
            btnCron.Size = new Size(100, 35);
            btnCron.TabIndex = 20;
            btnCron.Text = "生成";
            btnCron.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCron.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnCron.Click += btnCron_Click;
            // 
            // txtRemark
            // 
            txtRemark.Cursor = Cursors.IBeam;
            txtRemark.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtRemark.Location = new Point(383, 301);
            txtRemark.Margin = new Padding(4, 5, 4, 5);
            txtRemark.MinimumSize = new Size(1, 16);
            txtRemark.Multiline = true;
            txtRemark.Name = "txtRemark";
            txtRemark.ShowText = false;
            txtRemark.Size = new Size(300, 99);
            txtRemark.TabIndex = 21;
            txtRemark.TextAlignment = ContentAlignment.MiddleLeft;
            txtRemark.Watermark = "";
            txtRemark.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // btnAdd
            // 
            btnAdd.Cursor = Cursors.Hand;
            btnAdd.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAdd.Location = new Point(563, 424);
            btnAdd.MinimumSize = new Size(1, 1);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(120, 35);
            btnAdd.TabIndex = 22;
            btnAdd.Text = "新增";
            btnAdd.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnAdd.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnAdd.Click += btnAdd_Click;
            // 
            // btnDelete
            // 
            btnDelete.Cursor = Cursors.Hand;
            btnDelete.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDelete.Location = new Point(383, 477);
            btnDelete.MinimumSize = new Size(1, 1);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(120, 35);
            btnDelete.TabIndex = 23;
            btnDelete.Text = "删除";
            btnDelete.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDelete.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnDelete.Click += btnDelete_Click;
            // 
            // btnSetting
            // 
            btnSetting.Cursor = Cursors.Hand;
            btnSetting.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetting.Location = new Point(697, 139);
            btnSetting.MinimumSize = new Size(1, 1);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new Size(100, 35);
            btnSetting.TabIndex = 20;
            btnSetting.Text = "参数设置";
            btnSetting.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnSetting.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnSetting.Click += btnSetting_Click;
            // 
            // TaskForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(816, 532);
            Controls.Add(btnDelete);
            Controls.Add(btnAdd);
            Controls.Add(txtRemark);
            Controls.Add(btnSetting);
            Controls.Add(btnCron);
            Controls.Add(cbEnable);
            Controls.Add(cbAssembly);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(txtCron);
            Controls.Add(txtTaskName);
            Controls.Add(txtGroupName);
            Controls.Add(lblRemark);
            Controls.Add(lblCron);
            Controls.Add(lblAssembly);
            Controls.Add(lblTaskName);
            Controls.Add(lblGroupName);
            Controls.Add(leftMenu);
            Name = "TaskForm";
            Text = "定时任务";
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            ResumeLayout(false);
        }
    }
}
