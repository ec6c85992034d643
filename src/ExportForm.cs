/*
 * A window that shows text in a multiline box that resizes with the form. Callers fill it through
 * SetContent, and the button saves the current text, including any user edits, to a file the user
 * picks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ExportForm : Form
{
    private System.ComponentModel.IContainer components = null;
    private TextBox textBox1;
    private Button button1;

    public ExportForm()
    {
        this.InitializeComponent();
    }

    private void button1_Click(object sender, EventArgs e)
    {
        SaveFileDialog save = new SaveFileDialog();
        save.Filter = "txt文件|*.txt";
        if (DialogResult.OK == save.ShowDialog())
        {
            // Encoding.UTF8 writes a byte order mark before the text, and an existing file at the
            // chosen path is overwritten.
            System.IO.File.WriteAllText(save.FileName, this.textBox1.Text, System.Text.Encoding.UTF8);
        }
    }

    public void SetContent(string str)
    {
        this.textBox1.Text = str ?? string.Empty;
    }

    public void SetContent(string[] strs)
    {
        // A null or empty array leaves the current text unchanged, unlike the string overload,
        // which clears the box on null.
        if (strs != null && strs.Length != 0)
        {
            this.textBox1.Text = string.Join(StringResources.GetString(1031709456), strs);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.textBox1 = new TextBox();
        this.button1 = new Button();
        this.SuspendLayout();
        // 
        // textBox1
        // 
        this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.textBox1.Location = new Point(9, 11);
        this.textBox1.Margin = new Padding(5, 5, 5, 5);
        this.textBox1.Multiline = true;
        this.textBox1.Name = StringResources.GetString(1031768636);
        this.textBox1.ScrollBars = ScrollBars.Vertical;
        this.textBox1.Size = new Size(466, 489);
        this.textBox1.TabIndex = 0;
        // 
        // button1
        // 
        this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.button1.Location = new Point(191, 517);
        this.button1.Name = StringResources.GetString(1031730471);
        this.button1.Size = new Size(104, 38);
        this.button1.TabIndex = 1;
        this.button1.Text = StringResources.GetString(1031722614);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // ExportForm
        // 
        this.AutoScaleDimensions = new SizeF(10F, 21F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(487, 567);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.textBox1);
        this.Font = new Font(StringResources.GetString(1031728082), 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
        this.Margin = new Padding(5, 5, 5, 5);
        this.Name = StringResources.GetString(1031768623);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.GetString(1031768593);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
