/*
 * Edits the consignee of the shared ClientData.WeightInfo record through an InfoControl fed with
 * Consignee dictionary entries. Confirming writes the text back and opens First_Step3(false) for a
 * first weighing or Second_Step4 for a second. The back button opens the same screens without
 * saving.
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
    public partial class Comm_Consignee : BaseForm
    {
        public Comm_Consignee()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            base.InitForm();
            //设置左侧步骤
            this.step.SetStepImage = Resources.FourStep;

            //设置中间提示语
            this.viewer.Chanage(ClientData.WeightMessage);

            //返回
            this.prevHome.HomeClick += PrevHome_HomeClick;
            this.prevHome.PrevClick += PrevHome_PrevClick;
            this.inputInfo.ItemTitle = "收货人";
            this.inputInfo.DictType = DictType.Consignee.ToString();
            // This line dereferences ClientData.WeightInfo, so a record must already exist.
            // Comm_Choice.Init creates one before the flow reaches this screen.
            this.inputInfo.ItemContent = ClientData.WeightInfo.consignee;
            this.inputInfo.ConfirmClick += InputInfo_ConfirmClick;
        }

        private void InputInfo_ConfirmClick(object sender, EventArgs e)
        {
            // The value is copied only on confirm. Until then the control's text is separate from
            // the record.
            ClientData.WeightInfo.consignee = this.inputInfo.ItemContent;
            if (ClientData.IsFirst)
            {
                SydaDor.Plugin.App.OpenForm(this, new First_Step3(false)); ;
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Second_Step4());
            }
        }

        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            SydaDor.Plugin.App.OpenForm(this, new Main(), true);
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            // Goes to the same screen as confirming, but the edited text is never written to
            // WeightInfo, so any change made here is dropped.
            if (ClientData.IsFirst)
            {
                SydaDor.Plugin.App.OpenForm(this, new First_Step3(false));
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Second_Step4());
            }
        }
    }
}
