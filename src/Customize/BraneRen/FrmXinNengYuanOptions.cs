using System.Windows.Forms;
using Weighing;

namespace Customize.BraneRen
{
    /// <summary>
    /// Options form of XinNengYuan (its SettingForm): the Xny options.
    /// </summary>
    public class FrmXinNengYuanOptions : OptionsFormBase
    {
        private readonly XinNengYuan ctx;
        private readonly TextBox txtOrderLifespan;
        private readonly CheckBox chkManualMultiWeighOnly;
        private readonly CheckBox chkResetToAutoWeigh;
        private readonly CheckBox chkQueryCompletedOnly;
        private readonly CheckBox chkApiServiceEnabled;

        public FrmXinNengYuanOptions() : this(XinNengYuan.Instance)
        {
        }

        private FrmXinNengYuanOptions(XinNengYuan ctx) : base(ctx, "设置")
        {
            this.ctx = ctx;
            txtOrderLifespan = AddText("订单有效时长(小时)：", ctx.OrderLifespan.ToString());
            chkManualMultiWeighOnly = AddCheck("只允许手动多次过磅", ctx.ManualMultiWeighOnly);
            chkResetToAutoWeigh = AddCheck("还原时切换为自动称重", ctx.ResetToAutoWeigh);
            chkQueryCompletedOnly = AddCheck("只查询已完成订单", ctx.QueryCompletedOnly);
            chkApiServiceEnabled = AddCheck("启用接口服务", ctx.ApiServiceEnabled);
        }

        protected override void ApplyOptions()
        {
            ctx.OrderLifespan = txtOrderLifespan.Text.ToInt32();
            ctx.ManualMultiWeighOnly = chkManualMultiWeighOnly.Checked;
            ctx.ResetToAutoWeigh = chkResetToAutoWeigh.Checked;
            ctx.QueryCompletedOnly = chkQueryCompletedOnly.Checked;
            ctx.ApiServiceEnabled = chkApiServiceEnabled.Checked;
        }
    }
}
