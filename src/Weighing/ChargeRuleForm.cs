/*
 * Edits the charge rules kept as PresetInfo12Entity records through the t12 repository. loadData
 * reads every record with a positive ID into ruleList and rebuilds the left menu, keyed by ID and
 * labelled with Field1. Clicking a node runs setData, which copies that record into the inputs and
 * keeps its ID in the hidden lblKey. Add, save and delete act on the inputs and lblKey, then call
 * loadData so the menu matches storage again. cbField9 decides whether the one amount box,
 * txtField4, maps to Field6 (checked) or Field4 (unchecked).
 */
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    public partial class ChargeRuleForm : SydaDor.Plugin.PluginForm
    {
        /// <summary>
        /// Shared data access: Select feeds loadData, Save serves add and save, and Delete serves
        /// delete.
        /// </summary>
        PresetInfo<PresetInfo12Entity> t12 = new PresetInfo<PresetInfo12Entity>();
        public List<PresetInfo12Entity> ruleList;
        public ChargeRuleForm()
        {
            InitializeComponent();
            InitControl();

        }

        private void InitControl()
        {
            // Clearing the key first means save and delete see ID 0 until a node is picked.
            this.lblKey.Text = string.Empty;
            loadData();
        }

        #region 事件
        private void leftMenu_MenuItemClick(TreeNode node, NavMenuItem item, int pageIndex)
        {
            if (node != null)
            {
                this.lblKey.Text = node.Name;
                setData(node.Name);
            }
        }
        #endregion

        #region 加载数据
        private void loadData()
        {
            if (ruleList != null)
            {
                this.ruleList.Clear();
            }
            // Filtering on ID > 0 keeps the key 0 that StrToInt returns for an empty lblKey from
            // ever matching a listed rule.
            this.ruleList = t12.Select.Where(a => a.ID > 0).ToList();
            leftMenu.Nodes.Clear();

            foreach (var item in ruleList)
            {
                string menuName = item.Field1;
                string menuKey = item.ID.ToString();
                // The node key is the record ID as text; setData and btnDelete_Click find records
                // and nodes through this string.
                this.leftMenu.Nodes.Add(menuKey, menuName);
            }
            this.leftMenu.SelectFirst();
        }
        private void setData(string keyValue)
        {
            // An unknown key leaves the form unchanged, since entity is null.
            var entity = ruleList.FirstOrDefault(a => a.ID.ToString() == keyValue);
            if (entity != null)
            {
                this.txtField1.Text = entity.Field1;
                this.txtField2.Text = entity.Field2;
                this.txtField3.Text = entity.Field3;
                this.txtField5.Text = entity.Field5;
                // cbField9 is set before the amount so its state picks the stored column: a rule
                // with Field9 "1" shows Field6, any other shows Field4.
                this.cbField9.Checked = Utils.StrToBool(entity.Field9, false);
                if (cbField9.Checked)
                {
                    this.txtField4.Text = entity.Field6;
                }
                else
                {
                    this.txtField4.Text = entity.Field4;
                }
                this.cbField10.Checked = Utils.StrToBool(entity.Field10, false);
                this.lblKey.Text = keyValue;
            }
        }
        #endregion

        #region 按钮事件
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string menuName = this.txtField1.Text.Trim();
                // Only add requires a name after trimming; save does not check it.
                if (menuName.IsEmpty())
                {
                    TipHelper.ShowError("请输入规则名称");
                    return;
                }
                PresetInfo12Entity entity = new PresetInfo12Entity
                {
                    Field1 = menuName,
                    Field2 = this.txtField2.Text,
                    Field3 = this.txtField3.Text,
                    Field4 = this.txtField4.Text,
                    Field5 = this.txtField5.Text,
                    Field9 = this.cbField9.Checked ? "1" : "0",
                    Field10 = this.cbField10.Checked ? "1" : "0"
                };
                // Field4 was already filled in the initializer, so when checked the amount lands
                // in both Field6 and Field4.
                if (cbField9.Checked)
                {
                    entity.Field6 = this.txtField4.Text;
                }
                else
                {
                    entity.Field4 = this.txtField4.Text;
                }
                this.t12.Save(entity);
                string menuKey = entity.Field1;
                this.leftMenu.Nodes.Add(entity.ID.ToString(), menuKey);
                // Rebuilds the whole menu from storage, replacing the node added just above.
                this.loadData();
                TipHelper.ShowOk("添加成功");
            }
            catch (Exception ex)
            {
                TipHelper.ShowError("添加失败");
                LogHelper.Error("添加规则", ex);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                PresetInfo12Entity entity = new PresetInfo12Entity()
                {
                    Field1 = this.txtField1.Text,
                    Field2 = this.txtField2.Text,
                    Field3 = this.txtField3.Text,
                    Field5 = this.txtField5.Text
                };

                // This entity is new, so the amount column not chosen here stays unset.
                if (cbField9.Checked)
                {
                    entity.Field6 = this.txtField4.Text;
                }
                else
                {
                    entity.Field4 = this.txtField4.Text;
                }
                entity.Field9 = this.cbField9.Checked ? "1" : "0";
                entity.Field10 = this.cbField10.Checked ? "1" : "0";

                // A blank or non-numeric key gives 0.
                int keyIndex = Utils.StrToInt(this.lblKey.Text, 0);
                entity.ID = keyIndex;
                this.t12.Save(entity);
                this.loadData();
                TipHelper.ShowOk("保存成功");
            }
            catch (Exception ex)
            {
                TipHelper.ShowError("保存失败");
                LogHelper.Error("保存规则", ex);
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int keyIndex = Utils.StrToInt(this.lblKey.Text, 0);
            // The result is the number of rows removed; 0, as for key 0, reports failure and
            // leaves the menu as it was.
            if (t12.Delete.Where(it => it.ID == keyIndex).ExecuteAffrows() > 0)
            {
                leftMenu.Nodes.RemoveByKey(keyIndex.ToString());
                loadData();
                TipHelper.ShowOk("删除成功");
            }
            else
            {
                TipHelper.ShowError("删除失败");
            }
        }
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            // Allows codes 46 to 58, which are '.', '/', the digits and ':', plus backspace; every
            // other key is swallowed.
            if (e.KeyChar >= 46 && e.KeyChar <= 58 || e.KeyChar == '\b') e.Handled = false;
        }
        private void cbField9_CheckedChanged(object sender, EventArgs e)
        {
            // Only the labels change; the amount text stays as it is.
            if (cbField9.Checked)
            {
                lblField4.Text = "包车金额:";
                label1.Text = "元(启用后不再按距离计算)";
            }
            else
            {
                lblField4.Text = "金额基数:";
                label1.Text = string.Empty;
            }
        }
        #endregion

    }
}
