/*
 * Footer strip that shows the station id, station name, contact and contact number from
 * OptionsHelper.Options, each after a fixed caption. The values are read once in the constructor,
 * so later option changes only appear in a newly built footer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.BLL;

namespace SydaDor.Controls
{
    public class FooterControl : UserControl
    {
        private IContainer components;
        private Label lblCode;
        private Label lblName;
        private Label lblContacts;
        private Label lblTel;

        /// <summary>
        /// Set by the field initializer, which runs before the constructor body that reads it.
        /// </summary>
        private readonly SysOptions opt = OptionsHelper.Options;

        public FooterControl()
        {
            InitializeComponent();
            lblCode.Text = "设备编号:" + opt.DordadorStationId;
            lblName.Text = "单位名称:" + opt.StationName;
            lblContacts.Text = "联系人:" + opt.Contact;
            lblTel.Text = "联系电话:" + opt.ContactNumber;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCode = new Label();
            this.lblName = new Label();
            this.lblContacts = new Label();
            this.lblTel = new Label();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new Font(DefaultFont.FontFamily, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblCode.ForeColor = Color.White;
            this.lblCode.Location = new Point(5, 4);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(79, 15);
            this.lblCode.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font(DefaultFont.FontFamily, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblName.ForeColor = Color.White;
            this.lblName.Location = new Point(303, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(127, 15);
            this.lblName.TabIndex = 0;
            // 
            // lblContacts
            // 
            this.lblContacts.AutoSize = true;
            this.lblContacts.Font = new Font(DefaultFont.FontFamily, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblContacts.ForeColor = Color.White;
            this.lblContacts.Location = new Point(723, 4);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new Size(103, 15);
            this.lblContacts.TabIndex = 0;
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Font = new Font(DefaultFont.FontFamily, 11.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTel.ForeColor = Color.White;
            this.lblTel.Location = new Point(1041, 4);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new Size(175, 15);
            this.lblTel.TabIndex = 0;
            // 
            // FooterControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(5, 31, 76);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.lblContacts);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCode);
            this.Margin = new Padding(0);
            this.Name = "FooterControl";
            this.Size = new Size(1280, 25);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
