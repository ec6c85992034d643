/*
 * A base window whose Load handler calls the overridable InitForm, which by default makes the form
 * borderless and light blue. opt gives subclasses the shared SysOptions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.BLL;

namespace Weighing
{
    public partial class BaseForm : Form
    {
        protected SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;
        public BaseForm()
        {
            InitializeComponent();

        }
        private void Page_Load(object sender, EventArgs e)
        {
            InitForm();
        }

        /// <summary>
        /// This runs on Load, so an override has to call base to keep the default style.
        /// </summary>
        protected virtual void InitForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = ColorTranslator.FromHtml("#F3F9FF");
        }

        private void Activated_Form(object sender, EventArgs e)
        {
        }
        private void Deactivate_Form(object sender, EventArgs e)
        {

        }
    }
}
