/*
 * Base class for configuration windows. The constructor builds an 800×450 form, then calls the
 * virtual InitTable, so a subclass override runs before the subclass's own constructor body and
 * cannot rely on fields set there.
 */
using Sunny.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SydaDor.Plugin
{
    /// <summary>
    /// 配置窗体基类
    /// </summary>
    public class ConfigForm : UIForm  , IDatabaseVer
    {
        private System.ComponentModel.IContainer components = null;
        public ConfigForm()
        {
            InitializeComponent();
            InitTable();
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
