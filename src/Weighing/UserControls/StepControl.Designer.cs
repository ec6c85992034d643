namespace Weighing.UserControls
{
    partial class StepControl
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
            this.picStep = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).BeginInit();
            this.SuspendLayout();
            // 
            // picStep
            // 
            this.picStep.Image = (System.Drawing.Image)global::ResourceImages.StepImage();
            this.picStep.Location = new System.Drawing.Point(0, 0);
            this.picStep.Margin = new System.Windows.Forms.Padding(0);
            this.picStep.Name = global::StringTable.Get(-2076816310);
            this.picStep.Size = new System.Drawing.Size(220, 780);
            this.picStep.TabIndex = 0;
            this.picStep.TabStop = false;
            // 
            // StepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picStep);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = global::StringTable.Get(-2076816296);
            this.Size = new System.Drawing.Size(220, 780);
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picStep;
    }
}
