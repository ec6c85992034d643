/*
 * Hosts an embedded FastReport designer in a form so a report template can be edited. The
 * constructor stores the template path and builds the controls. On Load, a new report is filled
 * from that path, merged with a shared data dictionary, then handed to the designer control.
 * InitializeComponent must run first, because it wires the Load handler and creates the designer
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

using NLog;
using Weighing;
using System.Data.SQLite;
using FastReport.Design.StandardDesigner;

namespace Weighing
{
    public class Fastreport : Form
    {
        public string reportName;
        private DesignerControl designerControl1;
        private IContainer components = null;

        /// <summary>
        /// reportName is the template file path handed to Report.Load when the form loads.
        /// </summary>
        public Fastreport(string reportName)
        {
            this.reportName = reportName;
            InitializeComponent();
        }

        private void Fastreport_Load(object sender, EventArgs e)
        {
            FastReport.Report Report = new FastReport.Report();
            // Both paths resolve against the working directory, and the shared data dictionary is
            // merged into the template's after the template loads (loading a template resets it).
            Report.Load(this.reportName);
            FastReport.Data.Dictionary dictionary = new FastReport.Data.Dictionary();
            dictionary.Load(@"..\..\report\Dictionary.frd");
            Report.Dictionary.Merge(dictionary);
            designerControl1.Report = Report;
            designerControl1.RefreshLayout();

        }

        protected override void Dispose(bool disposing)
        {
            // The shown code never assigns components, so this branch is skipped; the base Form
            // still disposes the designer control held in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Properties are set between BeginInit/EndInit and inside a suspended layout so they apply
        /// together; the saved layout state and the icon come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Fastreport));
            this.designerControl1 = new DesignerControl();
            ((ISupportInitialize)(this.designerControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // designerControl1
            // 
            this.designerControl1.AskSave = true;
            this.designerControl1.Dock = DockStyle.Fill;
            this.designerControl1.LayoutState = resources.GetString("designerControl1.LayoutState");
            this.designerControl1.Location = new Point(0, 0);
            this.designerControl1.Name = "designerControl1";
            this.designerControl1.ShowMainMenu = false;
            this.designerControl1.Size = new Size(800, 450);
            this.designerControl1.TabIndex = 0;
            this.designerControl1.UIStyle = FastReport.Utils.UIStyle.Office2007Silver;
            // 
            // Fastreport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.designerControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fastreport";
            this.Text = "报表编辑";
            this.Load += new EventHandler(this.Fastreport_Load);
            ((ISupportInitialize)(this.designerControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
