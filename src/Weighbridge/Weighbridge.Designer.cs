namespace Weighbridge
{
    partial class Weighbridge
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Weighbridge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "Weighbridge";
            this.Size = new System.Drawing.Size(800, 450);
            this.Load += new System.EventHandler(this.Weighbridge_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox Pic_GroundCoil1;
        private System.Windows.Forms.PictureBox Pic_GroundCoil2;
        private System.Windows.Forms.PictureBox Pic_TrafficLight1;
        private System.Windows.Forms.PictureBox Pic_TrafficLight2;
        private System.Windows.Forms.PictureBox Pic_Gate1;
        private System.Windows.Forms.PictureBox Pic_Gate2;
        private System.Windows.Forms.PictureBox Pic_Grating1;
        private System.Windows.Forms.PictureBox Pic_Grating2;
        private System.Windows.Forms.PictureBox Pic_Grating3;
        private System.Windows.Forms.PictureBox Pic_Grating4;
        public System.Windows.Forms.Button Btn_Data;
        private System.Windows.Forms.Label Lbl_SmallWeight;
        private System.Windows.Forms.Label Lbl_AxleWeight1;
        private System.Windows.Forms.Label Lbl_AxleWeight2;
        private System.Windows.Forms.Label Lbl_AxleWeight3;
        private System.Windows.Forms.Label Lbl_AxleWeight4;
        private System.Windows.Forms.Label Lbl_Unit;
        private System.Windows.Forms.Label Lbl_Rxd;
        private System.Windows.Forms.Label Lbl_RxdSignal;
        private System.Windows.Forms.Label Lbl_Stable;
        private System.Windows.Forms.Label Lbl_SetZero;
        private System.Windows.Forms.Label Lbl_StableSignal;
        private System.Windows.Forms.Label Lbl_PromptMessage;
        private System.Windows.Forms.Panel Pnl_PromptMessage;
        private System.Windows.Forms.Timer Timer1;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart1;
    }
}
