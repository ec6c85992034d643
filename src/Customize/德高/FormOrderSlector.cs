using System;
using System.Windows.Forms;
using Weighing.Entity;
using System.Linq;
using Weighing;

namespace Customize.德高
{
    /// <summary>
    /// 选择订单
    /// </summary>
    public partial class FormOrderSlector : Form
    {
        /// <summary>
        /// 选择订单对话框
        /// </summary>
        /// <param name="car">车牌号</param>
        public FormOrderSlector(String car)
        {
            // Designer controls must exist before CarNumber is set and InitForm adds columns to
            // the grid.
            InitializeComponent();
            CarNumber = car;
            InitForm();

            //注册换肤管理
            this.SetSubSkin();
        }
        /// <summary>
        /// 车牌
        /// </summary>
        public String CarNumber { get; private set; }
        /// <summary>
        /// 选中的订单
        /// </summary>
        public PresetInfo15Entity Order { get; private set; }
        /// <summary>
        /// 计量系统
        /// </summary>
        private readonly IxriLix Sys = IxriLix.Instance;
        /// <summary>
        /// 表单显示后
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnFormLoad(Object sender, EventArgs e)
        {
            // Runs on Shown, not Load. A null result from the lookup leaves the grid with no data
            // source, so the list stays empty.
            dviSelector.DataSource = Sys.GetOrders(CarNumber)?.ToBindingCollection();
        }
        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnDviMouseDoubleClick(Object sender, MouseEventArgs e)
        {
            // Reuses the Select handler, so a double-click follows the same rule: it closes only
            // when a row is bound to an order.
            OnSelectClick(null, null);
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnCancelClick(Object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件对象</param>
        private void OnSelectClick(Object sender, EventArgs e)
        {
            // Order stays null when there is no current row or the row is not a
            // PresetInfo15Entity. The dialog then stays open.
            Order = dviSelector.CurrentRow?.DataBoundItem as PresetInfo15Entity;
            if (Order != null)
            {
                Close();
            }
        }
        /// <summary>
        /// 初始化表单
        /// </summary>
        private void InitForm()
        {
            //字体
            this.dviSelector.Font = Font;
            //不允许自动生成列
            this.dviSelector.AutoGenerateColumns = false;
            //列
            Enumerable.Range(1, 15).Select(v => ($"v{v}")).ToList().ForEach(RegisterColumn);
        }

        /// <summary>
        /// Each column binds to a property with the same name, v1 to v15, because
        /// AutoGenerateColumns is off. The header text is looked up with the "V" prefix.
        /// </summary>
        private void RegisterColumn(String name)
        {
            dviSelector.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = name,
                HeaderText = MultiLanguage.Instance.TransWithPrefix("V", name, String.Empty),
                DataPropertyName = name
            });
        }
    }
}
