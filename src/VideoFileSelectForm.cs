/*
 * Shows a media player above a row of buttons, one per recorded video file that matches a key, and
 * plays the file whose button is clicked. The key selects the folder, nested by its first 4, 6 and
 * 8 characters under the configured video path. It also forms the file name pattern.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;

public sealed class VideoFileSelectForm : Form
{
    /// <summary>
    /// Must be at least 8 characters long; a shorter key makes the Substring calls in
    /// LoadVideoButtons throw inside the constructor.
    /// </summary>
    private string videoKey;


    private IContainer components;

    private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;

    private FlowLayoutPanel flowLayoutPanelVideo;

    public VideoFileSelectForm(string path)
    {
        this.videoKey = path;
        this.InitializeComponent();
        // Skinning runs before LoadVideoButtons adds the video buttons.
        SkinManager.ApplySkin(from f in  Weighing.ControlExt.SubControls(this, true) where (f is Button || f is UploadProgress) || f is XCWhiteLableControl select f);
        this.LoadVideoButtons();
    }

    private void LoadVideoButtons()
    {
        // For the key ABCDEFGH12, this searches VideoPath + ABCD\ABCDEF\ABCDEFGH\ for names
        // matching ABCDEFGH12_*; no separator is added after VideoPath, so it must end in one.
        string[] fileNames = Utils.GetFileNames( OptionsHelper.Options.VideoPath+videoKey.Substring(0,4)+"\\" + videoKey.Substring(0, 6) + "\\" + videoKey.Substring(0, 8) + "\\", videoKey+ "_*", false);
        string[] array = fileNames;
       Button button;
        int i = 1;
        foreach (string text in array)
        {
             button = new Button();
            // Buttons are numbered from 1 in the order the file names come back, and each one
            // keeps its file's full path in Tag for the click handler.
            button.Text = string.Format("录像{0}", i);
            button.Tag = Path.GetFullPath(text);
            button.Click += VideoButton_Click;
          
            button.Width = 79;
            button.Height = 53;
            this.flowLayoutPanelVideo.Controls.Add(button);
            i++;
        }
    }

    private void VideoButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Any failure while handing the file to the player is logged and shown to the user
            // instead of propagating.
            string fullPath = Path.GetFullPath(((Button)sender).Tag.ToString());
            this.mediaPlayer.URL = fullPath;
        }
        catch (Exception ex)
        {
            LogHelper.Error("PlayVideoForm.PlayClick异常", ex);
            MessageBox.Show("播放异常:" + ex.Message);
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
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VideoFileSelectForm));
        this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
        this.flowLayoutPanelVideo = new FlowLayoutPanel();
        ((ISupportInitialize)this.mediaPlayer).BeginInit();
        this.SuspendLayout();
        this.mediaPlayer.Dock = DockStyle.Fill;
        this.mediaPlayer.Enabled = true;
        this.mediaPlayer.Location = new Point(0, 0);
        this.mediaPlayer.Name = "axWindowsMediaPlayerVideo";
        this.mediaPlayer.OcxState = (AxHost.State)componentResourceManager.GetObject("axWindowsMediaPlayerVideo.OcxState");
        this.mediaPlayer.Size = new Size(675, 540);
        this.mediaPlayer.TabIndex = 0;
        this.flowLayoutPanelVideo.Dock = DockStyle.Bottom;
        this.flowLayoutPanelVideo.Location = new Point(0, 540);
        this.flowLayoutPanelVideo.Name = "flowLayoutPanelVideo";
        this.flowLayoutPanelVideo.Size = new Size(675, 70);
        this.flowLayoutPanelVideo.TabIndex = 1;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(675, 610);
        base.Controls.Add(this.mediaPlayer);
        base.Controls.Add(this.flowLayoutPanelVideo);
        base.Name = "PlayVideoForm";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "视频播放";
        ((ISupportInitialize)this.mediaPlayer).EndInit();
        base.ResumeLayout(false);
    }
}
