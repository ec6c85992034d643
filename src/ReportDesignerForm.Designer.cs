using System.Windows.Forms;

partial class ReportDesignerForm
{
    private System.ComponentModel.IContainer components;
    private FastReport.Design.StandardDesigner.DesignerControl designer;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignerForm));
        this.designer = new FastReport.Design.StandardDesigner.DesignerControl();
        ((System.ComponentModel.ISupportInitialize)(this.designer)).BeginInit();
        this.SuspendLayout();
        //
        // designer
        //
        this.designer.AskSave = true;
        this.designer.Dock = DockStyle.Fill;
        this.designer.LayoutState = resources.GetString(StringResources.gwx(1031767974));
        this.designer.Location = new System.Drawing.Point(0, 0);
        this.designer.Name = StringResources.gwx(1031767675);
        this.designer.Size = new System.Drawing.Size(1069, 640);
        this.designer.TabIndex = 0;
        this.designer.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        //
        // ReportDesignerForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1069, 640);
        this.Controls.Add(this.designer);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.Name = StringResources.gwx(1031767648);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031767636);
        this.Load += new System.EventHandler(this.DataViewFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.designer)).EndInit();
        this.ResumeLayout(false);
    }
}
