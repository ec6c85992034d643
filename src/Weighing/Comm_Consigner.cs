/*
 * Edits the consigner of the shared ClientData.WeightInfo record through an InfoControl fed with
 * Consigner dictionary entries. Confirming stores the text and opens First_Step3(false) when
 * ClientData.IsFirst is set, or Second_Step4 otherwise. The back button opens the same screens
 * without storing anything.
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
    public partial class Comm_Consigner : BaseForm
    {
        public Comm_Consigner()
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
            this.inputInfo.ItemTitle = "发货人";
            this.inputInfo.DictType = DictType.Consigner.ToString();
            // Prefills the control from the current record, so reopening this screen shows the
            // last confirmed consigner. ClientData.WeightInfo must be non-null here.
            this.inputInfo.ItemContent = ClientData.WeightInfo.consigner;
            this.inputInfo.ConfirmClick += InputInfo_ConfirmClick;
        }

        private void InputInfo_ConfirmClick(object sender, EventArgs e)
        {
            // The record changes only on this path. Leaving by Prev or Home keeps the earlier
            // consigner.
            ClientData.WeightInfo.consigner = this.inputInfo.ItemContent;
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
            // Mirrors the confirm routing by IsFirst but skips the write-back, so edits on this
            // screen are discarded.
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
