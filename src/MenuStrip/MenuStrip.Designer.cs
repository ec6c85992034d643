namespace MenuStrip
{
	partial class MenuStrip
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
			this.pictureBox1.Location = new System.Drawing.Point(229, 85);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 50);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// MenuStrip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
			this.Controls.Add(this.pictureBox1);
			this.Name = "MenuStrip";
			this.Size = new System.Drawing.Size(1632, 142);
			this.Load += new System.EventHandler(this.MenuStrip_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button Btn_SystemOperation;
		private System.Windows.Forms.Button Btn_SystemMaintenance;
		private System.Windows.Forms.Button Btn_DataMaintenance;
		private System.Windows.Forms.Button Btn_OrderManagement;
		private System.Windows.Forms.Button Btn_BookingManagement;
		private System.Windows.Forms.Button Btn_AdditionalTools;
	}
}
