/*
 * Lists picture and video files whose names contain a serial number and shows the selected one.
 * The picture folder, video folder and starting serial come from param. On load, FileSearch runs
 * with the starting serial, and the search button runs it again with whatever is typed. Choosing
 * an entry shows lowercase .mp4 files in the embedded media player; any other file is passed, with
 * the picture folder prefixed, to the Main form's Base64ToImage and shown in the picture box. The
 * two viewers share one area, so only one is visible at a time.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Weighing
{
    public class PictureVideo : Form
    {
        #region 变量声明

        private System.Windows.Forms.PictureBox Pic_Show;
        private System.Windows.Forms.TextBox Txt_SN;
        private System.Windows.Forms.Label Lbl_SN;
        private Button Btn_Search;
        private ListBox Lst_Files; 
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// param[0] is the picture folder, param[1] the video folder and param[2] the initial
        /// serial number; both folder strings are joined to file names directly, so they need a
        /// trailing separator.
        /// </summary>
        public PictureVideo(string[] param)
        {
            // param is stored before the controls are built, but it is first read in the Load
            // handler.
            this.param = param;
            InitializeComponent();
        }

        private void PictureVideo_Load(object sender, EventArgs e)
        {
            // Filling the box before searching means the first search uses param[2] as its filter.
            Txt_SN.Text = param[2];
            FileSearch();
        }

        /// <summary>
        /// The caller's array is kept as is, so it must have at least three entries before Load
        /// runs.
        /// </summary>
        public string[] param;

        public void FileSearch()
        {
            // Files whose names contain the serial anywhere match; an empty serial matches every
            // file. Pictures are listed before videos.
            string[] fileNames = Directory.GetFiles(param[0], "*" + Txt_SN.Text + "*");
            // Directory.GetFiles above throws if the picture folder is missing, and in that case
            // the list is not cleared.
            Lst_Files.Items.Clear();
            for (int i = 0; i < fileNames.Length; i++)
            {
                Lst_Files.Items.Add(Path.GetFileName(fileNames[i]));
            }
            // Video matches are appended after the picture matches without clearing the list, so
            // it holds both sets.
            fileNames = Directory.GetFiles(param[1], "*" + Txt_SN.Text + "*");
            for (int i = 0; i < fileNames.Length; i++)
            {
                Lst_Files.Items.Add(Path.GetFileName(fileNames[i]));
            }
            // With no matches, nothing is selected and the viewers keep showing their last
            // content.
            if (Lst_Files.Items.Count > 0)
            {
                // Selecting the first entry triggers SelectedIndexChanged, so the first match is
                // shown straight away.
                this.Lst_Files.SelectedIndex = 0;
            }
        }

        private void Btn_Search_Click(object sender, EventArgs e)
        {
            FileSearch();
        }

        private void Lst_Files_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast throws if the owner is set to a form that is not a Main.
            Main main = (Main)this.Owner;
            // An open form named "Main" takes precedence over the owner for decoding pictures.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "Main")
                {
                    main = (Main)frm;
                    break;
                }
            }
            // Clearing the list can raise this event with no selection, in which case SelectedItem
            // is null.
            if (Lst_Files.SelectedItem == null)
            {
                return;
            }
            string FileName = Lst_Files.SelectedItem.ToString();
            // The extension comparison is case-sensitive, so only lowercase ".mp4" plays in the
            // media player; anything else is treated as a picture from the picture folder.
            if (Path.GetExtension(FileName) == ".mp4")
            {
                Pic_Show.Visible = false;
                MediaPlayer.Visible = true;
                // The path is the folder string followed directly by the listed name, so a folder
                // "videos\" and the entry "A12.mp4" give "videos\A12.mp4".
                MediaPlayer.URL = param[1] + FileName;
                
            }
            else
            {
                Pic_Show.Visible = true;
                MediaPlayer.Visible = false;
                // The full picture path is passed to Base64ToImage, and its result replaces the
                // picture box image.
                Pic_Show.Image = main.Base64ToImage(param[0] + FileName);
            }
        }

        #region 窗体生成代码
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureVideo));
            this.Txt_SN = new System.Windows.Forms.TextBox();
            this.Lbl_SN = new System.Windows.Forms.Label();
            this.Pic_Show = new System.Windows.Forms.PictureBox();
            this.Btn_Search = new System.Windows.Forms.Button();
            this.Lst_Files = new System.Windows.Forms.ListBox();
            this.MediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Show)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // Txt_SN
            // 
            this.Txt_SN.Location = new System.Drawing.Point(85, 22);
            this.Txt_SN.Name = "Txt_SN";
            this.Txt_SN.Size = new System.Drawing.Size(100, 21);
            this.Txt_SN.TabIndex = 1;
            // 
            // Lbl_SN
            // 
            this.Lbl_SN.AutoSize = true;
            this.Lbl_SN.ForeColor = System.Drawing.Color.White;
            this.Lbl_SN.Location = new System.Drawing.Point(21, 26);
            this.Lbl_SN.Name = "Lbl_SN";
            this.Lbl_SN.Size = new System.Drawing.Size(53, 12);
            this.Lbl_SN.TabIndex = 29;
            this.Lbl_SN.Text = "流水单号";
            // 
            // Pic_Show
            // 
            this.Pic_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pic_Show.Location = new System.Drawing.Point(8, 57);
            this.Pic_Show.Name = "Pic_Show";
            this.Pic_Show.Size = new System.Drawing.Size(590, 387);
            this.Pic_Show.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic_Show.TabIndex = 0;
            this.Pic_Show.TabStop = false;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Location = new System.Drawing.Point(196, 21);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(75, 23);
            this.Btn_Search.TabIndex = 33;
            this.Btn_Search.Text = "搜索";
            this.Btn_Search.UseVisualStyleBackColor = true;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Lst_Files
            // 
            this.Lst_Files.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lst_Files.FormattingEnabled = true;
            this.Lst_Files.ItemHeight = 12;
            this.Lst_Files.Location = new System.Drawing.Point(604, 57);
            this.Lst_Files.Name = "Lst_Files";
            this.Lst_Files.Size = new System.Drawing.Size(188, 388);
            this.Lst_Files.TabIndex = 34;
            this.Lst_Files.SelectedIndexChanged += new System.EventHandler(this.Lst_Files_SelectedIndexChanged);
            // 
            // MediaPlayer
            // 
            this.MediaPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MediaPlayer.Enabled = true;
            this.MediaPlayer.Location = new System.Drawing.Point(8, 57);
            this.MediaPlayer.Name = "MediaPlayer";
            this.MediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MediaPlayer.OcxState")));
            this.MediaPlayer.Size = new System.Drawing.Size(590, 387);
            this.MediaPlayer.TabIndex = 35;
            // 
            // PictureVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Lst_Files);
            this.Controls.Add(this.Btn_Search);
            this.Controls.Add(this.Lbl_SN);
            this.Controls.Add(this.Txt_SN);
            this.Controls.Add(this.MediaPlayer);
            this.Controls.Add(this.Pic_Show);
            this.Name = "PictureVideo";
            this.Text = "PictureVideo";
            this.Load += new System.EventHandler(this.PictureVideo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Show)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion 
        /// <summary>
        /// The player is created and placed over Pic_Show in InitializeComponent, with the same
        /// location and size, so the two controls are switched by changing their Visible flags.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer MediaPlayer;
    }
}
