using System.Windows.Forms;
using Weighing;

namespace Customize.Gddc
{
    /// <summary>
    /// Options form of GdDomesticContainer (its SettingForm): the Gddc* options and the upload
    /// interval.
    /// </summary>
    public class FrmGdDomesticContainer : OptionsFormBase
    {
        private readonly GdDomesticContainer ctx;
        private readonly TextBox txtDomain;
        private readonly TextBox txtToken;
        private readonly TextBox txtGateCode;
        private readonly TextBox txtGateData;
        private readonly TextBox txtHeartBeat;
        private readonly TextBox txtInterval;

        public FrmGdDomesticContainer() : this(GdDomesticContainer.Instance)
        {
        }

        private FrmGdDomesticContainer(GdDomesticContainer ctx) : base(ctx, "设置")
        {
            this.ctx = ctx;
            txtDomain = AddText("服务器地址：", ctx.ApiDomain);
            txtToken = AddText("口令：", ctx.ApiToken);
            txtGateCode = AddText("磅站编码：", ctx.GateCode);
            txtGateData = AddText("过磅数据接口：", ctx.ApiGateData);
            txtHeartBeat = AddText("心跳接口：", ctx.ApiHeartBeat);
            txtInterval = AddText("上传间隔(秒)：", ctx.TimerInterval.ToString());
        }

        protected override void ApplyOptions()
        {
            ctx.ApiDomain = txtDomain.Text.Trim();
            ctx.ApiToken = txtToken.Text.Trim();
            ctx.GateCode = txtGateCode.Text.Trim();
            ctx.ApiGateData = txtGateData.Text.Trim();
            ctx.ApiHeartBeat = txtHeartBeat.Text.Trim();
            ctx.TimerInterval = txtInterval.Text.ToInt32();
        }
    }
}
