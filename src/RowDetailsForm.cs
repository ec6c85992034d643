/*
 * Pop-up that shows one DataGridView row as label and read-only text box pairs, one pair per grid
 * column, in a two-column table split 30/70. The constructor builds the designer controls, applies
 * the skin, then fills the table, so the boxes pick up the skinned BackColor and ForeColor. The
 * form closes on Escape or when it loses focus, and disposes itself once it has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

public sealed class RowDetailsForm : Form
{
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel;

    public RowDetailsForm(DataGridViewRow row = null)
    {
        InitializeComponent();
        SkinManager.ApplySkin(this, true);
        ShowRow(row);
    }

    private void RowDetailsForm_Load(object sender, EventArgs e)
    {
        if (this.Owner != null)
        {
            // Centers the form over its owner: with the owner at Left 100 and Width 800 and a
            // 300-wide form, Left is 100 + (800 - 300) / 2 = 350, using integer division.
            base.Location = new Point(this.Owner.Left + (this.Owner.Width - base.Width) / 2,
                this.Owner.Top + (this.Owner.Height - base.Height) / 2);
        }
    }

    private void RowDetailsForm_Shown(object sender, EventArgs e)
    {
        base.BringToFront();
    }

    private void RowDetailsForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            base.Close();
        }
    }

    private void RowDetailsForm_Deactivate(object sender, EventArgs e)
    {
        base.Close();
    }

    private void RowDetailsForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        base.Dispose();
    }

    private void ShowRow(DataGridViewRow row)
    {
        if (row != null)
        {
            // The designer's placeholder row styles are dropped so each column adds exactly one
            // 50% row. The table is then made 1.5 default label heights tall per column.
            this.tableLayoutPanel.RowStyles.Clear();
            var grid = row.DataGridView;
            var columnCount = grid.Columns.Count;
            this.tableLayoutPanel.Height =
                Convert.ToInt32(new Label().Height * columnCount * 1.5);
            for (var i = 0; i < grid.Columns.Count; i++)
            {
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0f));
                var label = new Label
                {
                    Text = grid.Columns[i].HeaderText,
                    ForeColor = ForeColor,
                    BackColor = Color.Transparent,
                    Anchor = AnchorStyles.Right,
                    TextAlign = ContentAlignment.MiddleRight
                };
                this.tableLayoutPanel.Controls.Add(label);
                var textBox = new TextBox
                {
                    BackColor = BackColor,
                    ForeColor = ForeColor,
                    Text = row.Cells[i]?.Value?.ToString(),
                    ReadOnly = true,
                    BorderStyle = BorderStyle.FixedSingle,
                    Anchor = AnchorStyles.Left | AnchorStyles.Right
                };
                this.tableLayoutPanel.Controls.Add(textBox);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null) this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(RowDetailsForm));
        this.tableLayoutPanel = new TableLayoutPanel();
        this.SuspendLayout();
        this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.0f));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.0f));
        this.tableLayoutPanel.Location = new Point(16, 17);
        this.tableLayoutPanel.Margin = new Padding(3, 4, 3, 4);
        this.tableLayoutPanel.Name = StringResources.gwx(1031725739);
        this.tableLayoutPanel.RowCount = 1;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58f));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 58f));
        this.tableLayoutPanel.Size = new Size(380, 58);
        this.tableLayoutPanel.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(8f, 17f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackColor = Color.FromArgb(0, 9, 40);
        this.ClientSize = new Size(451, 456);
        this.Controls.Add(this.tableLayoutPanel);
        this.Font = new Font(StringResources.gwx(1031675940), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon) resources.GetObject(StringResources.gwx(1031702691));
        this.KeyPreview = true;
        this.Margin = new Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.gwx(1031675925);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.gwx(1031676155);
        this.Deactivate += RowDetailsForm_Deactivate;
        this.FormClosed += RowDetailsForm_FormClosed;
        this.Load += RowDetailsForm_Load;
        this.Shown += RowDetailsForm_Shown;
        this.KeyDown += RowDetailsForm_KeyDown;
        this.ResumeLayout(false);
    }
}
