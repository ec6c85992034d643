/*
 * Lets the operator choose between a first and a second weighing at the start of the common flow.
 * Either choice writes the prompt text and IsFirst into the shared ClientData, then Init replaces
 * ClientData.WeightInfo with a fresh Bus_Weight tagged with the current weighing mode before the
 * next form opens. Later screens read and fill that record. The back button returns to face
 * authentication in AutoFace mode and to Main otherwise.
 */
using SydaDor.Common;
using SydaDor.Controls;
using SydaDor.Entity;
using System;
using System.Windows.Forms;
using Weighing.UserControls;
using Weighing.Properties;

namespace Weighing
{
    /// <summary>
    /// 通用流程-第一个界面，选择称重类型
    /// </summary>
    public partial class Comm_Choice : BaseForm
    {
        public Comm_Choice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化当前界面
        /// </summary>
        protected override void InitForm()
        {
            // The step image, prompt and button handlers are set here rather than in the
            // constructor. The prompt reads ClientData.WeightMessage, which the choice handlers
            // below overwrite for the screens that follow.
            base.InitForm();
            //设置左侧步骤
            this.step.SetStepImage = Resources.FirstStep;
            //设置中间提示语
            this.viewer.Chanage(ClientData.WeightMessage);
            //返回
            this.prevHome.HomeClick += PrevHome_HomeClick;
            this.prevHome.PrevClick += PrevHome_PrevClick;
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, new Main());
        }


        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            if (ClientData.WeighingMode == WeighingModeEnum.AutoFace)
            {
                SydaDor.Plugin.App.OpenForm(this, new FaceAuthentication(), false);
            }
            else
            {

                SydaDor.Plugin.App.OpenForm(this, new Main(), true);
            }
        }

        private void PicFrist_Click(object sender, EventArgs e)
        {
            //称量提示语
            ClientData.WeightMessage = "首次称重";
            //首次称重
            ClientData.IsFirst = true;
            //初始化
            Init();
            //显示车牌录入界面
            SydaDor.Plugin.App.OpenForm(this, new Comm_CarNumber());
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            // Clears per-vehicle state from any earlier weighing. The new record is created before
            // OpenForm, so the next screen starts from an empty record.
            ClientData.IsAuto = false;
            ClientData.FaceFile = string.Empty;
            //初始化数据
            ClientData.WeightInfo = new Bus_Weight();
            var wi = (weight_information)ClientData.WeightInfo;
            // memo18 records the mode: AutoFace gives "custom authentication", AutoNoFace gives
            // "scan noface", and any other mode gives "manual authentication".
            if (ClientData.WeighingMode == WeighingModeEnum.AutoFace)
            {

                wi.memo18 = "custom authentication";
            }
            else if (ClientData.WeighingMode == WeighingModeEnum.AutoNoFace)
            {

                wi.memo18 = "scan noface";
            }
            else
            {
                wi.memo18 = "manual authentication";
            }
        }

        /// <summary>
        /// When opt.SecondWeightNotScanCode is true, a second weighing goes through Comm_CarNumber,
        /// as a first weighing does. Otherwise it goes to Second_Step2.
        /// </summary>
        private void PicSecond_Click(object sender, EventArgs e)
        {
            //称量提示语
            ClientData.WeightMessage = "第二次称重";
            //第二次称重
            ClientData.IsFirst = false;
            //初始化
            Init();
            //显示车牌录入界面
            if (opt.SecondWeightNotScanCode)
                SydaDor.Plugin.App.OpenForm(this, new Comm_CarNumber());
            else
                SydaDor.Plugin.App.OpenForm(this, new Second_Step2());
        }
    }
}
