/*
 * Sets up the customer's weighing fields and their captions, then the captions of the MES order
 * table, and finally refreshes the main screen's field box. The same dictionary keys drive each
 * step on the weighing fields: reset to defaults, mark for display, add a drop-down on memo17,
 * show them, and write one caption per field.
 */
using System.Collections.Generic;
using Weighing;
using Weighing.BLL;

namespace Customize.BraneRen
{
    public partial class XinNengYuan
    {
        /// <summary>
        /// 同步字段及语言
        /// </summary>
        private void SyncCustomFields()
        {
            //字段
            var targetFieldLang = new Dictionary<string, string>
            {
                {"memo10", "站点编码"},
                {"memo11", "单据编号"},
                {"memo12", "行号"},
                {"memo14", "条码编号"},
                {"weighing_type", "称重类型"},
                {"weighing_factory", "称重工厂"},
                {"memo15", "NET_WT.TRL_WT"},
                {"weighing_time", "第一次称重时间"},
                {"memo16", "过磅时间"},
                {"memo17", "单据类型"},
                {"supplier_name", "供应商名称"},
                {"memo18", "供应商ID"},
                {"memo19", "物料编号"}
            };
            var fieldBll = FieldDefinitionBLL.Instance;
            // The reset runs first, so the display, drop-down and show settings below are applied
            // on top of the defaults.
            fieldBll.ResetDefault(PoundTypes.不限);
            fieldBll.SetDisplay(targetFieldLang.Keys);
            // Options are written as 'text=value' pairs joined by '|', for example '手动=Manual'.
            fieldBll.SetDropDownList("memo17", "重量不稳定=UnStable|重量稳定=Stable|所有=All|已完成=Completed|未完成=Uncompleted|第一次=First|第二次=Second|手动=Manual");
            ShowFieldsViewBLL.Instance.SetShowFlag(targetFieldLang.Keys, true);
            // Passes null as the table, unlike the order captions below, which pass the order
            // table's name.
            MultiLang.UpdateCustLang(targetFieldLang, null);

            //订单字段
            var orderFieldLang = new Dictionary<string, string>
            {
                {"id", "订单ID"},
                {"carNumber", "车牌号码"},
                {"docNumber", "订单编号"},
                {"weighingFactory", "称重工厂"},
                {"netWeight", "NET_WT.TRL_WT"},
                {"docType", "订单类型"},
                {"weighTime", "过磅时间"},
                {"supplierName", "供应商名称"},
                {"docLineNumber", "行号"},
                {"memo10", "站点编码"},
                {"memo11", "单据编号"},
                {"supplierId", "供应商ID"},
                {"materialCode", "物料编号"},
                {"spctype", "特殊类型"},
                {"status", "状态"},
                {"memo", "备注"},
                {"memo1", "备注1"},
                {"createTime", "创建时间"},
                {"updateTime", "更新时间"}
            };
            var tableName = _orderService.TableName;
            MultiLang.UpdateCustLang(orderFieldLang, tableName);
            // This overload captions the order table itself rather than its columns.
            MultiLang.UpdateCustLang(tableName, "MES订单", null);
            // The refresh runs only when a main interface is attached, so that the new captions
            // show.
            IMain?.RefreshFieldBox();
        }
    }
}
