/*
 * Base class for main windows found through IMainForm. The constructor builds an 800×450 form,
 * then calls the virtual InitTable and InitForm in that order, so overrides run before a
 * subclass's constructor body. GetPluginName returns an empty string unless overridden.
 */
using Sunny.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SydaDor.Plugin
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class MainWindow : UIForm  , IMainForm , IDatabaseVer
    {
        private System.ComponentModel.IContainer components = null;
        public MainWindow()
        {
            InitializeComponent();
            InitTable();
            InitForm();
        }

        public virtual string GetPluginName()
        {
            return string.Empty;
        }

        public virtual void InitForm()
        {
        }

        public virtual void InitTable()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "PluginForm";
        }
    }
}
