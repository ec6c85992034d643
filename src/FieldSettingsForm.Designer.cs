using System.Windows.Forms;

partial class FieldSettingsForm
{
    private System.ComponentModel.IContainer components;
    private DataGridView dgView;
    private DataGridViewTextBoxColumn colFieldName;
    private DataGridViewTextBoxColumn colFieldNote;
    private DataGridViewComboBoxColumn colSumCof;
    private Panel panelButtons;
    private Button btnCancel;
    private Button btnOK;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldSettingsForm));
        this.dgView = new DataGridView();
        this.colFieldName = new DataGridViewTextBoxColumn();
        this.colFieldNote = new DataGridViewTextBoxColumn();
        this.colSumCof = new DataGridViewComboBoxColumn();
        this.panelButtons = new Panel();
        this.btnCancel = new Button();
        this.btnOK = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.SuspendLayout();
        //
        // dgView
        //
        this.dgView.AllowUserToAddRows = false;
        this.dgView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgView.Columns.AddRange(new DataGridViewColumn[] { this.colFieldName, this.colFieldNote, this.colSumCof });
        this.dgView.Dock = DockStyle.Fill;
        this.dgView.Location = new System.Drawing.Point(0, 0);
        this.dgView.Name = StringResources.gwx(1031720780);
        this.dgView.RowHeadersWidth = 60;
        this.dgView.RowTemplate.Height = 23;
        this.dgView.Size = new System.Drawing.Size(452, 401);
        this.dgView.TabIndex = 0;
        //
        // colFieldName
        //
        this.colFieldName.HeaderText = StringResources.gwx(1031771669);
        this.colFieldName.Name = "FieldName";
        this.colFieldName.ReadOnly = true;
        this.colFieldName.Visible = false;
        this.colFieldName.Width = 50;
        //
        // colFieldNote
        //
        this.colFieldNote.HeaderText = StringResources.gwx(1031695619);
        this.colFieldNote.Name = "FeildNote";
        this.colFieldNote.ReadOnly = true;
        this.colFieldNote.Width = 200;
        //
        // colSumCof
        //
        this.colSumCof.HeaderText = StringResources.gwx(1031771650);
        this.colSumCof.Items.AddRange(new object[] {
            string.Empty,
            StringResources.gwx(1031771891),
            StringResources.gwx(1031771884),
            StringResources.gwx(1031771867),
            StringResources.gwx(1031771860)});
        this.colSumCof.Name = "SumCof";
        this.colSumCof.Width = 150;
        //
        // panelButtons
        //
        this.panelButtons.Controls.Add(this.btnCancel);
        this.panelButtons.Controls.Add(this.btnOK);
        this.panelButtons.Dock = DockStyle.Bottom;
        this.panelButtons.Location = new System.Drawing.Point(0, 401);
        this.panelButtons.Name = StringResources.gwx(1031711031);
        this.panelButtons.Size = new System.Drawing.Size(452, 85);
        this.panelButtons.TabIndex = 1;
        //
        // btnCancel
        //
        this.btnCancel.Location = new System.Drawing.Point(272, 29);
        this.btnCancel.Name = StringResources.gwx(1031730487);
        this.btnCancel.Size = new System.Drawing.Size(91, 35);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = StringResources.gwx(1031714099);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
        //
        // btnOK
        //
        this.btnOK.Location = new System.Drawing.Point(57, 29);
        this.btnOK.Name = StringResources.gwx(1031730471);
        this.btnOK.Size = new System.Drawing.Size(91, 35);
        this.btnOK.TabIndex = 0;
        this.btnOK.Text = StringResources.gwx(1031722614);
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
        //
        // FieldSettingsForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(452, 486);
        this.Controls.Add(this.dgView);
        this.Controls.Add(this.panelButtons);
        this.Font = new System.Drawing.Font(StringResources.gwx(1031706560), 10F);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.gwx(1031771847);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.gwx(1031771820);
        this.Load += new System.EventHandler(this.DataGridViewFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
