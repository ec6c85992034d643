/*
 * Edits the remarks of the shared ClientData.WeightInfo record through an InfoControl fed with
 * Remark dictionary entries. Confirming stores the text and returns to First_Step3(false) for a
 * first weighing or Second_Step4 for a second. The back button reaches the same screens but leaves
 * the remarks unchanged.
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
    public partial class Comm_Remark : BaseForm
    {
        public Comm_Remark()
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
            this.inputInfo.ItemTitle = "备注";
            // Shows the remarks already held in ClientData.WeightInfo, which must have been
            // created earlier by Comm_Choice.Init.
            this.inputInfo.ItemContent = ClientData.WeightInfo.remarks;
            this.inputInfo.DictType = DictType.Remark.ToString();
            this.inputInfo.ConfirmClick += InputInfo_ConfirmClick;
        }
        
        private void InputInfo_ConfirmClick(object sender, EventArgs e)
        {
            // This is the only place this form writes to the record. Home and Prev leave the
            // remarks as they were.
            ClientData.WeightInfo.remarks = this.inputInfo.ItemContent;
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
            // Routes exactly like confirm, chosen by ClientData.IsFirst, but the text typed here
            // is not saved.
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
