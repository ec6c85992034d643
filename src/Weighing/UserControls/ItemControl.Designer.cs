namespace Weighing.UserControls
{
    partial class ItemControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblItemTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblItemTitle
            // 
            this.lblItemTitle.AutoEllipsis = true;
            this.lblItemTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblItemTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblItemTitle.ForeColor = System.Drawing.Color.White;
            this.lblItemTitle.Location = new System.Drawing.Point(0, 0);
            this.lblItemTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemTitle.Name = "lblItemTitle";
            this.lblItemTitle.Size = new System.Drawing.Size(290, 40);
            this.lblItemTitle.TabIndex = 0;
            this.lblItemTitle.Text = "Item";
            this.lblItemTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemTitle.Click += new System.EventHandler(this.lblItemTitle_Click);
            // 
            // ItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblItemTitle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ItemControl";
            this.Size = new System.Drawing.Size(290, 40);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblItemTitle;
    }
}
