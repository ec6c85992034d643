/*
 * Borderless 800x600 dialog with a title, a message and OK and Cancel buttons. Callers attach
 * handlers through the Add and Remove methods; each button raises its own event, logs any handler
 * exception, then closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;

public sealed class MessageDialog : BaseForm
{
    /// <summary>
    /// Private multicast delegates reachable only through the Add and Remove methods, so outside
    /// code can subscribe but never raise them.
    /// </summary>
    private EventHandler<MessageArgs> confirmed;
    private EventHandler<MessageArgs> cancelled;
    private System.ComponentModel.IContainer components = null;
    private Button btnCancel;
    private Button btnOk;
    private Label lblTitle;
    private Label lblMessage;

    public MessageDialog()
    {
        InitializeComponent();
    }

    public void AddConfirmed(EventHandler<MessageArgs> handler)
    {
        confirmed += handler;
    }

    public void RemoveConfirmed(EventHandler<MessageArgs> handler)
    {
        confirmed -= handler;
    }

    public void AddCancelled(EventHandler<MessageArgs> handler)
    {
        cancelled += handler;
    }

    public void RemoveCancelled(EventHandler<MessageArgs> handler)
    {
        cancelled -= handler;
    }

    /// <summary>
    /// Both buttons pass MessageArgs(1), so handlers tell the outcome apart by which event they
    /// joined. A throwing handler stops later handlers in the same list.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        if (cancelled != null)
        {
            try
            {
                cancelled(this, new MessageArgs(1));
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.GetString(1031642048), new object[] { ex });
            }
        }
        // Close runs whether or not a handler threw, so the dialog never stays open after a click.
        Close();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        if (confirmed != null)
        {
            try
            {
                confirmed(this, new MessageArgs(1));
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.GetString(1031642017), new object[] { ex });
            }
        }
        Close();
    }

    private void MessageDialog_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void MessageDialog_Load(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Control names and texts come from StringResources; OK sits left of Cancel and both share
    /// TabIndex 0.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnCancel = new Button();
        this.btnOk = new Button();
        this.lblTitle = new Label();
        this.lblMessage = new Label();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(403, 484);
        this.btnCancel.Name = StringResources.GetString(1031641984);
        this.btnCancel.Size = new Size(118, 48);
        this.btnCancel.TabIndex = 0;
        this.btnCancel.Text = StringResources.GetString(1031745453);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // btnOk
        // 
        this.btnOk.ImageAlign = ContentAlignment.BottomLeft;
        this.btnOk.Location = new Point(259, 484);
        this.btnOk.Name = StringResources.GetString(1031641713);
        this.btnOk.Size = new Size(118, 48);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = StringResources.GetString(1031794538);
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // lblTitle
        // 
        this.lblTitle.Anchor = AnchorStyles.Left;
        this.lblTitle.Font = new Font(StringResources.GetString(1031639627), 48F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblTitle.ForeColor = Color.White;
        this.lblTitle.Location = new Point(216, 40);
        this.lblTitle.Name = StringResources.GetString(1031639593);
        this.lblTitle.Size = new Size(350, 82);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = StringResources.GetString(1031699504);
        this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblMessage
        // 
        this.lblMessage.Anchor = AnchorStyles.Left;
        this.lblMessage.Font = new Font(StringResources.GetString(1031639627), 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.lblMessage.ForeColor = Color.White;
        this.lblMessage.Location = new Point(200, 147);
        this.lblMessage.Name = StringResources.GetString(1031641696);
        this.lblMessage.Size = new Size(376, 46);
        this.lblMessage.TabIndex = 2;
        this.lblMessage.Text = StringResources.GetString(1031641683);
        this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // MessageDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(800, 600);
        this.Controls.Add(this.lblMessage);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = StringResources.GetString(1031641662);
        this.Text = StringResources.GetString(1031796405);
        this.FormClosing += new FormClosingEventHandler(this.MessageDialog_FormClosing);
        this.Load += new EventHandler(this.MessageDialog_Load);
        this.ResumeLayout(false);
    }
}
