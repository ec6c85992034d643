using System.Windows.Forms;
using Weighing;

namespace Customize.DalberaThai
{
    /// <summary>
    /// Options form of DalberaThai (its SettingForm): the Dalbera* options, the unknown-car switch
    /// and the re-upload settings.
    /// </summary>
    public class FrmDalberaThaiOptions : OptionsFormBase
    {
        private readonly DalberaThai ctx;
        private readonly TextBox txtDomain;
        private readonly TextBox txtSelectDelivery;
        private readonly TextBox txtUploadBill;
        private readonly TextBox txtToken;
        private readonly TextBox txtUser;
        private readonly TextBox txtPassword;
        private readonly TextBox txtStorageId;
        private readonly CheckBox chkNotAutoSaveUnknownCar;
        private readonly CheckBox chkReupload;
        private readonly TextBox txtInterval;

        public FrmDalberaThaiOptions() : this(DalberaThai.Instance)
        {
        }

        private FrmDalberaThaiOptions(DalberaThai ctx) : base(ctx, "设置")
        {
            this.ctx = ctx;
            txtDomain = AddText("接口地址：", ctx.ApiDomain);
            txtSelectDelivery = AddText("送货单查询：", ctx.ApiSelectDelivery);
            txtUploadBill = AddText("磅单上传：", ctx.ApiUploadBill);
            txtToken = AddText("登录接口：", ctx.ApiToken);
            txtUser = AddText("用户名：", ctx.ApiUser);
            txtPassword = AddText("密码：", ctx.ApiPassword);
            txtPassword.UseSystemPasswordChar = true;
            txtStorageId = AddText("库存地点：", ctx.StorageId);
            chkNotAutoSaveUnknownCar = AddCheck("不自动保存未知车辆", ctx.NotAutoSaveUnknownCar);
            chkReupload = AddCheck("补传", ctx.ReuploadEnable);
            txtInterval = AddText("补传间隔(秒)：", ctx.TimerInterval.ToString());
        }

        protected override void ApplyOptions()
        {
            ctx.ApiDomain = txtDomain.Text.Trim();
            ctx.ApiSelectDelivery = txtSelectDelivery.Text.Trim();
            ctx.ApiUploadBill = txtUploadBill.Text.Trim();
            ctx.ApiToken = txtToken.Text.Trim();
            ctx.ApiUser = txtUser.Text.Trim();
            ctx.ApiPassword = txtPassword.Text;
            ctx.StorageId = txtStorageId.Text.Trim();
            ctx.NotAutoSaveUnknownCar = chkNotAutoSaveUnknownCar.Checked;
            ctx.ReuploadEnable = chkReupload.Checked;
            ctx.TimerInterval = txtInterval.Text.ToInt32();
        }
    }
}
