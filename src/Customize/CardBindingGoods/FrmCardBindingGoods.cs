/*
 * Settings dialog that shows whether the goods_name field definition is required and, on save,
 * marks goods_name as required through FieldDefinitionBLL.
 */
using System;
using System.Windows.Forms;

using Weighing;
using Weighing.BLL;

namespace Customize.CardBindingGoods
{
    public partial class FrmCardBindingGoods : Form
    {
        #region 初始化 

        CustCardBindingGoods _customize = CustCardBindingGoods.Instance;
        FieldDefinitionBLL _BLL = FieldDefinitionBLL.Instance;
        public FrmCardBindingGoods()
        {
            InitializeComponent();
        }

        private void FrmLedDisplay2Options_Load(object sender, EventArgs e)
        {
            // Falls back to unchecked when no goods_name definition exists or its is_required is
            // null.
            cb_goods_name.Checked = _BLL.Get((it) => it.FieldName == "goods_name")?.is_required??false;
        }
        #endregion

        #region 页面事件

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // An unchecked box makes no call at all, yet the success message below is still shown.
            if (cb_goods_name.Checked)
            {
                _BLL.SetRequiredFields(new string[] { "goods_name" });
            }
            MessageBox.Show("保存成功");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
