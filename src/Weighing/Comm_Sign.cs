/*
 * Collects a free-text remark during weighing and moves the flow on. It shows the current weight
 * message and prefills an input box from ClientData.WeightInfo.memo1. On confirm, it stores the
 * text in memo10. ClientData.IsFirst picks the next form for both confirm and Prev, while Home
 * goes to Nav_Go.
 */
using SydaDor.Common;
using SydaDor.BLL;
using SydaDor.Entity;
using System;
using System.Windows.Forms;

namespace Weighing
{
    public partial class Comm_Sign : BaseForm
    {
        public Comm_Sign()
        {
            InitializeComponent();
        }

        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Properties.Resources.sign;
            viewer.ShowMessage(ClientData.WeightMessage);
            prevHome.HomeClick += PrevHome_HomeClick; ;
            prevHome.PrevClick += PrevHome_PrevClick;
            inputInfo.ItemTitle = "备注";
            // The prefill reads memo1, not memo10, which is the field confirm writes to.
            inputInfo.ItemContent = ClientData.WeightInfo.memo1;
            inputInfo.ConfirmClick += this.InputInfo_ConfirmClick;
        }


        /// <summary>
        /// 下一步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputInfo_ConfirmClick(object sender, EventArgs e)
        {
            // The remark is saved before navigating, so the next form can already read memo10.
            ClientData.WeightInfo.memo10 = inputInfo.ItemContent;
            // When IsFirst is true, the flow goes to First_Step3 built with false; otherwise it
            // goes to Second_Step4.
            if (ClientData.IsFirst)
            {
                SydaDor.Plugin.App.OpenForm(this, new First_Step3(false), true);
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Second_Step4(), true);
            }
        }
        private void PrevHome_HomeClick(object sender, EventArgs e)
        {
            // Home leaves without storing the typed remark.
            SydaDor.Plugin.App.OpenForm(this, CommonHelper.CreatForm("Nav_Go"), true);
        }

        private void PrevHome_PrevClick(object sender, EventArgs e)
        {
            // Prev makes the same IsFirst choice as confirm but skips saving, so the typed remark
            // is not kept in memo10.
            if (ClientData.IsFirst)
            {
                SydaDor.Plugin.App.OpenForm(this, new First_Step3(false), true);
            }
            else
            {
                SydaDor.Plugin.App.OpenForm(this, new Second_Step4(), true);
            }
        }
    }
}
