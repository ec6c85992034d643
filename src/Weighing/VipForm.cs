/*
 * A form that edits one VIP record. The constructor keeps the passed record, builds the controls,
 * then reloads the stored row with the same F_Id to fill the fields. Car plates are added to and
 * removed from a list on screen and stored as one "|"-joined string. Saving builds a fresh record
 * from the fields under the same F_Id, saves it, raises the static LoadData event with it and
 * reports the outcome. Nothing is written until Save is pressed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SydaDor.Common;
using Sunny.UI;
using SydaDor.Entity;
using SydaDor.BLL;
using static global::MessageHelper;

namespace Weighing
{
    public partial class VipForm : UIForm
    {
        /// <summary>
        /// The record passed in; only its F_Id is read, plus its F_Name when no stored row matches.
        /// </summary>
        private Bus_Vip vipInfo;

        public VipForm(Bus_Vip model)
        {
            vipInfo = model;
            InitializeComponent();
            // Must follow InitializeComponent, since it writes into the controls that call
            // creates.
            InitControl();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitControl()
        {
            Bus_Vip model = Bus_VipBLL.Instance.Select.Where(a => a.F_Id == vipInfo.F_Id).ToOne();
            // No stored row: only the name is filled, the plate list stays empty and the discount
            // keeps the designer value of 100.
            if (model == null)
            {
                txtName.Text = vipInfo.F_Name;
                return;
            }

            txtName.Text = model.F_Name;
            txtTel.Text = model.F_Tel;
            txtAddress.Text = model.F_Address;
            txtRemark.Text = model.F_Remark;

            // F_CarNumber holds plates joined by "|", so "A1|B2" gives two items; the list is
            // cleared first so nothing repeats.
            List<string> carNumberList = Utils.SplitToList(model.F_CarNumber, "|");
            this.listCarNumber.Items.Clear();
            foreach (string item in carNumberList)
            {
                this.listCarNumber.Items.Add(item);
            }
            // The discount goes through its string form with 100 passed as the fallback.
            this.doubleDiscount.Value = (double)Utils.StrToFloat(model.F_Discount.ToString(), 100);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes without saving, so unsaved edits and plates are dropped.
            this.Close();
        }

        /// <summary>
        /// 保存时执行的事件
        /// </summary>
        public static event EventHandler<MessageArgs> LoadData;

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Bus_Vip model = new Bus_Vip();
                // Reusing F_Id ties the save to the loaded row; every other field is replaced by
                // what the form shows.
                model.F_Id = vipInfo.F_Id;
                model.F_Name = this.txtName.Text.Trim();
                model.F_Tel = this.txtTel.Text.Trim();
                model.F_Address = this.txtAddress.Text.Trim();
                model.F_Remark = this.txtRemark.Text.Trim();

                ListBox.ObjectCollection items = this.listCarNumber.Items;
                if (items.Count > 0)
                {
                    List<string> carNumberList = new List<string>();
                    foreach (var o in items)
                    {
                        carNumberList.Add(o.ToString());
                    }
                    model.F_CarNumber = Utils.GetArrayStr(carNumberList, "|");
                }
                else
                {
                    // An empty list is stored as "" rather than a joined empty list.
                    model.F_CarNumber = "";
                }

                // The up-down value, limited to 0 through 100 by the designer, is converted to
                // decimal with 100 as the fallback.
                model.F_Discount = Utils.StrToDecimal(this.doubleDiscount.Value.ToString(), 100m);


                Bus_VipBLL.Instance.Save(model);
                // LoadData is static, so subscribers hear of saves from any VipForm; a handler's
                // exception is only logged and still ends in the success message.
                if (LoadData != null)
                {
                    try
                    {
                        LoadData(this, new MessageArgs(model));
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("请求内容切换发生错误：" + ex.ToString());
                    }
                }
                Msg("保存成功");
            }
            catch (Exception ex)
            {
                // If building or saving fails, LoadData is not raised and the user sees an error
                // instead.
                LogHelper.Error("保存发生错误", ex);
                MsgError("保存发生错误");
            }
        }

        /// <summary>
        /// 添加车牌号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string num = this.txtCarNumber.Text.Trim();
            if (num.IsEmpty())
            {
                MsgError("车牌号不能为空");
                return;
            }
            // String equality is case-sensitive, so "a1" and "A1" both get in.
            if (this.listCarNumber.Items.Contains(num))
            {
                MsgError("车牌号已存在");
                return;
            }

            this.listCarNumber.Items.Add(num);
            Msg("添加成功");
        }

        /// <summary>
        /// 删除车牌号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected plate is removed; with nothing selected the click does
            // nothing.
            ListBox.SelectedObjectCollection items = this.listCarNumber.SelectedItems;
            if (items.Count > 0)
            {
                this.listCarNumber.Items.Remove(items[0]);
                Msg("删除成功");
            }
        }
    }
}
