/*
 * Shows the pictures found for one name as a grid of thumbnails, and lets the user preview,
 * rotate, save and watermark them. StartupArgs supplies the folder at index 0 and the name at
 * index 2. LoadImages finds the matching files, sizes the grid with SetupGrid and fills the
 * parallel pictureBoxes and loadedImages arrays. Double-clicking a thumbnail lays a full-window
 * previewBox over the grid and stores the thumbnail's index in its Tag; SwitchImage, driven by
 * keys or the Prev/Next buttons, moves that index. A non-null previewBox marks preview mode for
 * the key, rotate and resize handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Weighing;

using Extensions = Weighing.Comm.Extensions;

public sealed class PhotoGalleryForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.Button rotateButton;

    private Image[] loadedImages;

    private PictureBox previewBox;

    private PictureBox[] pictureBoxes;

    /// <summary>
    /// Only indexes 0 and 2 are read, and Load and LoadImages read [2] directly, so fewer than
    /// three elements throws.
    /// </summary>
    public string[] StartupArgs;

    private PictureBox selectedBox;

    private IContainer components;

    private ToolTip toolTip;

    private StatusStrip statusStrip;

    private ToolStripStatusLabel pathLabel;

    private ToolStripStatusLabel infoLabel;

    private System.Windows.Forms.MenuStrip menuStrip;

    private ToolStripMenuItem fileMenuItem;

    private ToolStripMenuItem watermarkMenuItem;

    private TableLayoutPanel imagePanel;

    private ContextMenuStrip contextMenu;

    private ToolStripMenuItem saveMenuItem;

    private ToolStripMenuItem saveAllMenuItem;

    private DeviceKit.Controls.PngButton nextButton;

    private DeviceKit.Controls.PngButton previousButton;

    public PhotoGalleryForm(string[] args)
    {
        InitializeComponent();
        
        StartupArgs = args;
        // Replaces the designer's 665x413 client size with an 860x660 outer size.
        Size = new Size(860, 660);

        SkinManager.ApplySkin(this);
         
        // Filling the form lets the grid take the space left by the menu and status strips, and
        // the wheel handler scrolls it.
        imagePanel.Dock = DockStyle.Fill;
        imagePanel.MouseWheel += new MouseEventHandler(ImagePanel_MouseWheel);
    }

    private void PhotoGalleryForm_Load(object sender, System.EventArgs e)
    {
        // When the extension of StartupArgs[2] matches the gwx string, LoadImages is skipped and
        // the grid stays empty; translation runs either way.
        if (System.IO.Path.GetExtension(StartupArgs[2]) != StringResources.gwx(1031694623))
        {
            LoadImages();
        }

        MultiLanguage.Translate(Name, this, true);
    }


    /// <summary>
    /// KeyPreview is set, so keys arrive here even when a thumbnail has focus. In preview mode
    /// PageUp, PageDown, Home and End are caught but do nothing; outside preview only Escape acts,
    /// and it closes the whole form.
    /// </summary>
    private void PhotoGalleryForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (previewBox != null)
        {
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    
                    break;
                case Keys.PageDown:

                    break;
                case Keys.End:
                    
                    break;
                case Keys.Home:
                    
                    break;
                case Keys.Space:
                case Keys.Right:
                case Keys.Down:
                    SwitchImage(forward: true);
                    break;
                case Keys.Left:
                case Keys.Up:
                    SwitchImage(forward: false);
                    break;
                case Keys.Escape:
                    ClosePreview(sender, null);
                    break;
            }
        }
        else if (e.KeyCode == Keys.Escape)
        {
            Close();
        }
    }
    
    private void Next_Click(object s, EventArgs e)
    {
        SwitchImage(forward: true);
    }

    /// <summary>
    /// Removes the preview and clears previewBox, which sends the key handler back to grid mode;
    /// the Prev/Next buttons keep their current visibility.
    /// </summary>
    private void ClosePreview(object s, EventArgs e)
    {
        Controls.Remove(previewBox);
        previewBox = null;
    }
    
    private void ImagePanel_MouseWheel(object s, MouseEventArgs e)
    {
        var panel = s as Panel;
        var point = e.Location;
        // Shifts the mouse point by the form's screen Location before testing it against the
        // panel's display rectangle.
        point.Offset(Location);
        if (panel.DisplayRectangle.Contains(point))
        {
            // Scrolls by one wheel delta with x kept at 0: at VerticalScroll.Value 300, one notch
            // up (Delta 120) targets 180 and one notch down (-120) targets 420.
            panel.AutoScrollPosition =
                new Point(x: 0, y: panel.VerticalScroll.Value - e.Delta);
        }
        
    }
    
    private void PictureBox_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            // The clicked box is kept in saveMenuItem.Tag because SaveMenuItem_Click only receives
            // the menu item as sender.
            saveMenuItem.Tag = sender;
            contextMenu.Show(Cursor.Position);
        }
    }
    
    private void PreviewBox_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            saveMenuItem.Tag = sender;
            contextMenu.Show(Cursor.Position);
        }
    }
    
    private void PictureBox_MouseHover(object sender, System.EventArgs e)
    {
        var pp= sender as PictureBox;
        if (pp != null)
        {
            // The count comes from loadedImages, and the width and height from this box's Image;
            // Tag holds the full path set in LoadImages.
            infoLabel.Text = string.Format(StringResources.gwx(1031694600), loadedImages?.Length, pp.Image.Width, pp.Image.Height);
            pathLabel.Text = pp.Tag.ToString();
        }
        // Focusing the panel lets the mouse wheel scroll it after hovering.
        imagePanel.Focus();
    }
    
    private void SaveMenuItem_Click(object sender, System.EventArgs e)
    {
        var toolStripMenuItem = sender as ToolStripMenuItem;
        var pictureBox = toolStripMenuItem?.Tag as PictureBox;
        // Thumbnails hold their picture in Image and the preview holds it in BackgroundImage, so
        // either source is accepted.
        var img = pictureBox?.Image ?? pictureBox?.BackgroundImage;
        // The confirmation, given a 5000 timeout, appears only when the save dialog reports
        // success.
        if (ImageExt.ShowSaveAsDialog(img))
        {
            TimeoutMessageBox.Show(StringResources.gwx(1031709243),
                                   null,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.None,
                                   MessageBoxDefaultButton.Button1,
                                   5000);
        }
    }
    
    private void SaveAllMenuItem_Click(object sender, System.EventArgs e)
    {
        // With no grid loaded, no folder dialog is shown.
        if (pictureBoxes == null || pictureBoxes.Length < 1)
        {
            return;
        }
        
        var fbd = new FolderBrowserDialog();
        if (fbd.ShowDialog() == DialogResult.OK)
        {
            int success = 0;
            foreach (var pp in pictureBoxes)
            {
                var img = pp.Image;
                if (img != null)
                {
                    // Each target is the chosen folder plus the source file's name without
                    // extension and fixed gwx pieces, so two sources that differ only in extension
                    // map to the same path.
                    var file = fbd.SelectedPath + StringResources.gwx(1031712368) + Path.GetFileNameWithoutExtension(pp.Tag.ToString()) + StringResources.gwx(1031712579);
                    var isSave = Weighing.ImageExt.Save2(img, file, null);
                    if (isSave)
                    {
                        success ++;
                    }
                }
            }
            
            // The second figure is the total minus the saved count, so boxes without an Image
            // count as failures: 5 boxes with 3 saved shows 3 and 2.
            TimeoutMessageBox.Show(
                                   string.Format(StringResources.gwx(1031694844), success, pictureBoxes.Length - success),
                                   null,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.None,
                                   MessageBoxDefaultButton.Button1,
                                   5000);
        }
    }
    
    private void WatermarkMenuItem_Click(object sender, System.EventArgs e)
    {
        var list = new System.Collections.Generic.List<Image>();
        if (pictureBoxes != null && pictureBoxes.Length > 0)
        {
            for (var index = 0; index < pictureBoxes.Length; index++)
            {
                // Boxes without an Image, or whose path Tag contains a given gwx text, are left
                // out, so the dialog may get an empty array.
                if (pictureBoxes[index].Image != null && 
                    !pictureBoxes[index].Tag.ToString().Contains(StringResources.gwx(1031694803)))
                    list.Add(pictureBoxes[index].Image);
            }
        }
        var showform = new WatermarkSettingsForm(list.ToArray());
        showform.ShowDialog();
        
    }
    
    private void SetupGrid(int imageNumber)
    {
        if (imageNumber < 1)
        {
            return;
        }
        //设置横向和纵向的个数
        var tempC = Math.Sqrt(imageNumber);

        // Whether ToInt32 rounds or truncates, the increment makes columnCount the ceiling of √n,
        // and rowCount is the ceiling of n / columns. For 5 images, √5 ≈ 2.24 gives 3 columns, and
        // 5 / 3 = 1 remainder 2 gives 2 rows; 9 images give 3 by 3.
        int columnCount =tempC.ToInt32();
        if (tempC > columnCount)
        {
            columnCount++;
        }

        int rowCount = imageNumber / columnCount;
        if (imageNumber % columnCount != 0)
        {
            rowCount++;
        }

        imagePanel.ColumnCount = columnCount;
        imagePanel.RowCount = rowCount;

        // Clearing drops the designer's extra absolute row and column, and every new style is 100
        // percent, so all cells get equal shares.
        imagePanel.RowStyles.Clear();
        imagePanel.ColumnStyles.Clear();

        for (int x = 0; x < columnCount; x++)
        {
            var c2 = new ColumnStyle(SizeType.Percent, 100);
            imagePanel.ColumnStyles.Add(c2);
        }
        for (int y = 0; y < rowCount; y++)
        {
            var r = new RowStyle(SizeType.Percent, 100);
            imagePanel.RowStyles.Add(r);
        }
    }

    private void LoadImages()
    {
        PictureBox pp;
        int i;
        
        // The name in StartupArgs[2] drives both the download call and the file search; if it is
        // empty, nothing loads.
        var carNo = StartupArgs[2];
        
        if
        (Extensions
             .IsEmpty(carNo))
        {
            return;
        }
        // Runs before the folder search below.
        DownloadData.
            Instance.
            GetCarPlanPic(carNo);       

        // Searches only the top level of StartupArgs[0], for the name plus a fixed gwx pattern.
        var images =
            FileHelper.
                GetFiles(StartupArgs[0],
                         carNo + StringResources.gwx(1031694791),
                         SearchOption.TopDirectoryOnly);
        var tp = images.Length;
        if (tp <= 0)
        {
            return;
        }
        // Both arrays have length tp and share the loop index i, which SwitchImage and the
        // double-click handler rely on.
        loadedImages = new Image[tp];

        SetupGrid(tp);

        pictureBoxes = new PictureBox[tp];

            
        i = 0;
        foreach (var imgPath in images)
        {
                                 pp = new PictureBox
                                      {
                                          Dock = DockStyle.Fill,
                                      };
            
                pictureBoxes[i] = pp;
                imagePanel.Controls.Add(pp);
            
            // Paths ending with one gwx suffix are decoded by StaticClass.Base64ToImage; the
            // PictureBox loads every other path itself through ImageLocation.
            if ((imgPath).EndsWith(StringResources.gwx(1031712572)))
            {
                pp.Image =
                    StaticClass.
                        Base64ToImage(images[i]);
            }
            else
            {
                pp.ImageLocation = imgPath;
            }
            // The full path is kept as text in Tag, and hover, save-all and watermark read it back
            // from there.
            pp.Tag = Path.GetFullPath(images[i]);
            pp.Cursor = Cursors.Hand;
            pp.SizeMode = PictureBoxSizeMode.StretchImage;
            

            pp.MouseClick += 
                new MouseEventHandler(PictureBox_MouseClick);
            pp.DoubleClick += 
                new EventHandler(PictureBox_DoubleClick);
            
            pp.MouseHover += 
                new EventHandler(PictureBox_MouseHover);
            toolTip.SetToolTip(pp, StringResources.gwx(1031694769));
            
            loadedImages[i] = pp.Image;
            
            i++;
        }
    }
          
    /// <summary>
    /// Acts only in preview mode with at least two images. The index in previewBox.Tag wraps: with
    /// 3 images, forward from 2 gives 3 % 3 = 0, and backward from 0 gives -1 % 3 = -1 in C#, which
    /// is reset to 2.
    /// </summary>
    private void SwitchImage(bool forward)
    {
        var showform = previewBox;
        if (showform == null || loadedImages == null || loadedImages.Length < 2)
        {
            return;
        }
        
        int newIndex = showform.Tag.ToInt32();
        if (forward)
        {
            newIndex = (newIndex + 1) % pictureBoxes.Length;
        }
        else
        {
            newIndex = (newIndex - 1) % pictureBoxes.Length;
            if (newIndex < 0)
            {
                newIndex = pictureBoxes.Length - 1;
            }
        }
        // The preview shows the thumbnail's own Image object, so later changes to it, such as a
        // rotation, show in both places.
        showform.BackgroundImage = pictureBoxes[newIndex].Image;
        showform.Tag = newIndex;
        infoLabel.Text = string.Format(StringResources.gwx(1031694754), newIndex + 1, loadedImages?.Length, showform.BackgroundImage.Width, showform.BackgroundImage.Height);
        // The buttons are raised each time so the preview box does not hide them.
        previousButton.Visible = nextButton.Visible = true;

        previousButton.BringToFront();
        nextButton.BringToFront();
        previousButton.Invalidate();
        nextButton.Invalidate();
        
    }

    /// <summary>
    /// Leaves preview mode and hides the Prev/Next buttons.
    /// </summary>
    private void PreviewBox_DoubleClick(object sender, EventArgs e)
    {
        Controls.Remove(previewBox);
        previewBox = null;
        previousButton.Visible = nextButton.Visible = false;
    }

    private void PictureBox_DoubleClick(object sender, System.EventArgs e)
    {
        selectedBox = sender as PictureBox;
        // A new preview box and rotate button are built on every double-click; Tag holds the
        // thumbnail's index in pictureBoxes for SwitchImage.
        previewBox = new PictureBox() { 
            Dock = DockStyle.Fill,
        };
        previewBox.BackgroundImage = selectedBox.Image;
        previewBox.BackgroundImageLayout = ImageLayout.Zoom;
        var tp = pictureBoxes.ToList().IndexOf(selectedBox);
        previewBox.Tag = pictureBoxes.ToList().IndexOf(selectedBox);
        previewBox.MouseClick += new MouseEventHandler(PreviewBox_MouseClick);
        previewBox.DoubleClick += new EventHandler(PreviewBox_DoubleClick);

        Controls.Add(previewBox);
        
        rotateButton = new System.Windows.Forms.Button();
        rotateButton.Name = StringResources.gwx(1031694730);
        rotateButton.Width = 100;
        rotateButton.Height = 30;
        // Centres the 100-pixel-wide button along the top edge: a preview 800 wide gives x = 350.
        rotateButton.Location = new Point(previewBox.Width / 2 - 50, 0);
        rotateButton.Text = StringResources.gwx(1031694458);
        rotateButton.Click += new EventHandler(RotateButton_Click);
        previewBox.Controls.Add(rotateButton);

        // Raising the filled preview puts it over the grid.
        previewBox.BringToFront();
        infoLabel.Text = string.Format(StringResources.gwx(1031694754), tp + 1, loadedImages?.Length, selectedBox.Image.Width, selectedBox.Image.Height);
        previousButton.Visible = nextButton.Visible = true;

        previousButton.BringToFront();
        nextButton.BringToFront();
        
    }

    private void PreviousButton_Click(object sender, System.EventArgs e)
    {
        SwitchImage(forward: false);
    }

    private void NextButton_Click(object sender, System.EventArgs e)
    {
        SwitchImage(forward: true);
    }

    /// <summary>
    /// Keeps Prev on the left edge and Next on the right, both centred vertically: a client height
    /// of 600 with 74-pixel buttons gives y = 263.
    /// </summary>
    private void PhotoGalleryForm_SizeChanged(object sender, EventArgs e)
    {
        previousButton.Location = new Point(0,
                               (ClientSize.Height - previousButton.Height) / 2);
        nextButton.Location = new Point(ClientSize.Width - nextButton.Width,
                               (ClientSize.Height - nextButton.Height) / 2);
        if (rotateButton != null && previewBox != null && previewBox.Visible)
        {
            rotateButton.Location = new Point(previewBox.Width / 2 - 50, 0);
        }
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the constructor later overrides Size and docks imagePanel, and SetupGrid
    /// replaces the row and column styles set here.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var a = new System.ComponentModel.ComponentResourceManager(typeof(PhotoGalleryForm));
        statusStrip = new System.Windows.Forms.StatusStrip();
        infoLabel = new System.Windows.Forms.ToolStripStatusLabel();
        pathLabel = new System.Windows.Forms.ToolStripStatusLabel();
        toolTip = new System.Windows.Forms.ToolTip(components);
        menuStrip = new System.Windows.Forms.MenuStrip();
        fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        watermarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        saveAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        imagePanel = new System.Windows.Forms.TableLayoutPanel();
        contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        previousButton = new DeviceKit.Controls.PngButton();
        nextButton = new DeviceKit.Controls.PngButton();
        statusStrip.SuspendLayout();
        menuStrip.SuspendLayout();
        contextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // statusStrip1
        // 
        statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        infoLabel,
        pathLabel});
        statusStrip.Location = new Point(0, 391);
        statusStrip.Name = StringResources.gwx(1031723096);
        statusStrip.Size = new Size(665, 22);
        statusStrip.TabIndex = 0;
        statusStrip.Text = StringResources.gwx(1031723096);
        // 
        // toolStripStatusLabel1
        // 
        infoLabel.BackColor = SystemColors.Control;
        infoLabel.ForeColor = Color.Blue;
        infoLabel.Name = StringResources.gwx(1031694443);
        infoLabel.Size = new Size(56, 17);
        infoLabel.Text = StringResources.gwx(1031694424);
        // 
        // toolStripStatusLabel2
        // 
        pathLabel.BackColor = SystemColors.Control;
        pathLabel.ForeColor = Color.Maroon;
        pathLabel.Name = StringResources.gwx(1031694409);
        pathLabel.Size = new Size(56, 17);
        pathLabel.Text = StringResources.gwx(1031694406);
        // 
        // menuStrip1
        // 
        menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        fileMenuItem});
        menuStrip.Location = new Point(0, 0);
        menuStrip.Name = StringResources.gwx(1031694391);
        menuStrip.Size = new Size(665, 25);
        menuStrip.TabIndex = 1;
        menuStrip.Text = StringResources.gwx(1031694370);
        // 
        // toolStripMenuItem1
        // 
        fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        watermarkMenuItem,
        saveAllMenuItem});
        fileMenuItem.Name = StringResources.gwx(1031694357);
        fileMenuItem.Size = new Size(48, 21);
        fileMenuItem.Text = StringResources.gwx(1031694338);
        // 
        // toolStripMenuItem2
        // 
        watermarkMenuItem.Image = (Image) a.GetObject(StringResources.gwx(
                                                                 1031694577));
        watermarkMenuItem.Name = StringResources.gwx(1031694557);
        watermarkMenuItem.Size = new Size(180, 22);
        watermarkMenuItem.Text = StringResources.gwx(1031695847);
        watermarkMenuItem.Click += new System.EventHandler(WatermarkMenuItem_Click);
        // 
        // toolStripMenuItem3
        // 
        saveAllMenuItem.Image = (Image) a.GetObject(StringResources.gwx(
                                                                 1031694531));
        saveAllMenuItem.Name = StringResources.gwx(1031694510);
        saveAllMenuItem.Size = new Size(148, 22);
        saveAllMenuItem.Text = StringResources.gwx(1031694487);
        saveAllMenuItem.Click += new System.EventHandler(SaveAllMenuItem_Click);
        // 
        // tableLayoutPanel1
        // 
        imagePanel.ColumnCount = 1;
        imagePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        imagePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        imagePanel.Location = new Point(274, 116);
        imagePanel.Name = StringResources.gwx(1031698296);
        imagePanel.RowCount = 1;
        imagePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        imagePanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 275F));
        imagePanel.Size = new Size(391, 275);
        imagePanel.TabIndex = 2;
        // 
        // contextMenuStrip1
        // 
        contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        saveMenuItem});
        contextMenu.Name = StringResources.gwx(1031698294);
        contextMenu.Size = new Size(137, 26);
        // 
        // saveToolStripMenuItem
        // 
        saveMenuItem.Image = (Image) a.GetObject(StringResources.gwx(
                                                                 1031698279));
        saveMenuItem.Name = StringResources.gwx(1031698243);
        saveMenuItem.Size = new Size(162, 22);
        saveMenuItem.Text = StringResources.gwx(1031698217);
        saveMenuItem.Click += new System.EventHandler(SaveMenuItem_Click);
        // 
        // pngButton1
        // 
        previousButton.BackColor = Color.Transparent;
        previousButton.Image = (Image) a.GetObject(StringResources.gwx(
                                                                 1031698200));
        previousButton.Location = new Point(12, 28);
        previousButton.Name = StringResources.gwx(1031698189);
        previousButton.Size = new Size(74, 74);
        previousButton.TabIndex = 7;
        previousButton.Text = StringResources.gwx(1031698424);
        previousButton.Visible = false;
        previousButton.Click += new System.EventHandler(PreviousButton_Click);
        // 
        // pngButton2
        // 
        nextButton.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
        nextButton.BackColor = Color.Transparent;
        nextButton.Image = (Image) a.GetObject(StringResources.gwx(
                                                                 1031698411));
        nextButton.Location = new Point(90, 27);
        nextButton.Name = StringResources.gwx(1031698399);
        nextButton.Size = new Size(74, 74);
        nextButton.TabIndex = 6;
        nextButton.Text = StringResources.gwx(1031698424);
        nextButton.Visible = false;
        nextButton.Click += new System.EventHandler(NextButton_Click);
        // 
        // Form2
        // 
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(665, 413);
        Controls.Add(previousButton);
        Controls.Add(nextButton);
        Controls.Add(imagePanel);
        Controls.Add(statusStrip);
        Controls.Add(menuStrip);
        Icon = (Icon) a.GetObject(StringResources.gwx(
                                                             1031702691));
        KeyPreview = true;
        MainMenuStrip = menuStrip;
        Name = StringResources.gwx(1031698381);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringResources.gwx(1031717285);
        Load += new System.EventHandler(PhotoGalleryForm_Load);
        SizeChanged += new System.EventHandler(PhotoGalleryForm_SizeChanged);
        KeyDown += new System.Windows.Forms.KeyEventHandler(PhotoGalleryForm_KeyDown);
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        contextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private void RotateButton_Click(object sender, System.EventArgs e)
    {
        if (previewBox != null)
        {
            var showImage = previewBox.BackgroundImage;
            // RotateFlip turns the shared Image object 90° clockwise in place, so the matching
            // thumbnail also turns once it repaints. Reassigning the image and calling Refresh
            // make the preview redraw.
            showImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            previewBox.BackgroundImage = showImage;
            previewBox.Refresh();
            
        }
    }
}
