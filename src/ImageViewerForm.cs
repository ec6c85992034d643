/*
 * Lists entries gathered from two directories and shows the selected entry's pictures in a
 * scrolling two-column grid of 400×300 frames. The pictures come from the first directory. On
 * load, the form puts the third path into the search box, draws four empty frames and fills the
 * list. If search text was given, it runs the search at once. Listing and searching both end by
 * selecting the first entry, which raises SelectedIndexChanged; that handler removes every
 * PictureBox from the picture panel and builds one per matching file. Double-clicking a picture
 * toggles it between its grid slot and a full-window view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Weighing;

public sealed class ImageViewerForm : Form
{
	/// <summary>
	/// Index 0 is the picture directory, index 1 a second directory listed by full file name, and
	/// index 2 the initial search text, so the array needs at least three elements.
	/// </summary>
	public string[] paths;
	public Size pictureSize;
	public Point pictureLocation;
	public Size panelSize;
	public Point panelLocation;
	public int savedHorizontalScroll;
	public int savedVerticalScroll;
	private IContainer components;
	private Panel topPanel;
	private Label searchLabel;
	private Panel mainPanel;
	private Panel listPanel;
	private ListBox fileListBox;
	private Panel picturePanel;
	private ToolTip toolTip;
	public Button searchButton;
	public TextBox searchBox;
	public ImageViewerForm(string[] filePaths)
	{
		this.paths = filePaths;
		this.InitializeComponent();
	}
	/// <summary>
	/// Three empty strings make LoadFileList return at its directory check, so the form opens with
	/// an empty list and four blank frames.
	/// </summary>
	public ImageViewerForm() : this(new string[]
	{
		string.Empty,
		string.Empty,
		string.Empty
	})
	{
	}
	private void ImageViewerForm_Load(object sender, EventArgs e)
	{
		this.searchBox.Text = this.paths[2];
		this.ShowPictures(4);
		this.LoadFileList();
		if (this.searchBox.Text.Length > 0)
		{
			this.SearchButton_Click(null, null);
		}
		MultiLanguage.Translate(this.Name, this, true);
	}
	/// <summary>
	/// Odd i goes to the left column (x 10) and even i to the right (x 420), each row 310 pixels
	/// lower; i = 3 and i = 4 both get y = 10 + 310·2/2 = 320. A count below 1 creates nothing.
	/// </summary>
	public void ShowPictures(int count)
	{
		if (count >= 1)
		{
			for (int i = 1; i <= count; i++)
			{
				PictureBox pictureBox = new PictureBox
				{
					Parent = this.picturePanel,
					Width = 400,
					Height = 300
				};
				int x;
				int y;
				if (i % 2 == 0)
				{
					x = 420;
					y = 10 + 310 * (i - 2) / 2;
				}
				else
				{
					x = 10;
					y = 10 + 310 * (i - 1) / 2;
				}
				pictureBox.Location = new Point(x, y);
				pictureBox.BorderStyle = BorderStyle.FixedSingle;
				pictureBox.Visible = true;
			}
		}
	}
	public void LoadFileList()
	{
		this.fileListBox.Items.Clear();
		if (!Directory.Exists(this.paths[0]))
		{
			return;
		}
		string[] files = FileHelper.GetFiles(this.paths[0], StringResources.gwx(1031749371), SearchOption.TopDirectoryOnly);
		for (int i = 0; i < files.Length; i++)
		{
			// The first 13 characters of the name form the entry, so files sharing that prefix
			// collapse into one entry; a name shorter than 13 characters makes Substring throw.
			string entryName = Path.GetFileName(files[i]).Substring(0, 13);
			if (!this.fileListBox.Items.Contains(entryName))
			{
				this.fileListBox.Items.Add(entryName);
			}
		}
		files = FileHelper.GetFiles(this.paths[1], StringResources.gwx(1031749364), SearchOption.TopDirectoryOnly);
		string[] array = files;
		for (int i = 0; i < array.Length; i++)
		{
			string filePath = array[i];
			string entryName = Path.GetFileName(filePath);
			if (!this.fileListBox.Items.Contains(entryName))
			{
				this.fileListBox.Items.Add(entryName);
			}
		}
		// Moving from no selection to index 0 raises SelectedIndexChanged, which draws the
		// pictures of the first entry.
		if (this.fileListBox.Items.Count > 0)
		{
			this.fileListBox.SelectedIndex = 0;
		}
	}
	public void FilterFileList()
	{
		// The search text is spliced into the GetFiles patterns, so filtering reruns the directory
		// scan instead of narrowing the current list.
		string[] files = FileHelper.GetFiles(this.paths[0], StringResources.gwx(1031703982) + this.searchBox.Text + StringResources.gwx(1031703982), SearchOption.TopDirectoryOnly);
		this.fileListBox.Items.Clear();
		for (int i = 0; i < files.Length; i++)
		{
			string entryName = Path.GetFileName(files[i]).Substring(0, 13);
			if (!this.fileListBox.Items.Contains(entryName))
			{
				this.fileListBox.Items.Add(entryName);
			}
		}
		string[] array = FileHelper.GetFiles(this.paths[1], StringResources.gwx(1031703982) + this.searchBox.Text + StringResources.gwx(1031749364), SearchOption.TopDirectoryOnly);
		for (int i = 0; i < array.Length; i++)
		{
			string filePath = array[i];
			string entryName = Path.GetFileName(filePath);
			if (!this.fileListBox.Items.Contains(entryName))
			{
				this.fileListBox.Items.Add(entryName);
			}
		}
		if (this.fileListBox.Items.Count > 0)
		{
			this.fileListBox.SelectedIndex = 0;
		}
	}
	private void SearchButton_Click(object sender, EventArgs e)
	{
		// The inner loop walks a copy of the controls, so removing one skips none and all
		// PictureBoxes are gone.
		for (int i = 0; i <= this.picturePanel.Controls.Count; i++)
		{
			foreach (Control control in new ArrayList(this.picturePanel.Controls))
			{
				if (control is PictureBox)
				{
					this.picturePanel.Controls.Remove(control);
					control.Dispose();
				}
			}
		}
		this.FilterFileList();
	}
	private void FileListBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		for (int i = 0; i <= this.picturePanel.Controls.Count; i++)
		{
			foreach (Control control in new ArrayList(this.picturePanel.Controls))
			{
				if (control is PictureBox)
				{
					this.picturePanel.Controls.Remove(control);
					control.Dispose();
				}
			}
		}
		// Nothing is shown if the selection is cleared, e.g. by a search that finds nothing.
		if (this.fileListBox.SelectedItem == null)
		{
			return;
		}
		string selectedName = this.fileListBox.SelectedItem.ToString();
		// Entries whose extension equals this one get no pictures; only the panel clearing above
		// applies to them.
		if (Path.GetExtension(selectedName) != StringResources.gwx(1031694623))
		{
			string[] files = FileHelper.GetFiles(this.paths[0], selectedName + StringResources.gwx(1031749371), SearchOption.TopDirectoryOnly);
			int fileCount = files.Length;
			string[] nameSuffixes = new string[fileCount];
			for (int i = 0; i < fileCount; i++)
			{
				string filePath = files[i];
				string fileName = Path.GetFileName(filePath);
				// Each suffix is the part after the 13-character prefix, so the entry plus its
				// suffix rebuilds the file name.
				nameSuffixes[i] = fileName.Substring(13, fileName.Length - 13);
			}
			for (int i = 1; i <= fileCount; i++)
			{
				PictureBox pictureBox = new PictureBox();
				pictureBox.Parent = this.picturePanel;
				pictureBox.Width = 400;
				pictureBox.Height = 300;
				int x;
				int y;
				if (i % 2 == 0)
				{
					x = 420;
					y = 10 + 310 * (i - 2) / 2;
				}
				else
				{
					x = 10;
					y = 10 + 310 * (i - 1) / 2;
				}
				pictureBox.Location = new Point(x, y);
				pictureBox.BorderStyle = BorderStyle.FixedSingle;
				// The path is plain concatenation, so paths[0] must end with a directory separator
				// to point inside that directory.
				pictureBox.Image = StaticClass.Base64ToImage(this.paths[0] + selectedName + nameSuffixes[i - 1]);
				this.toolTip.SetToolTip(pictureBox, this.paths[0] + selectedName + nameSuffixes[i - 1]);
				pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
				pictureBox.Visible = true;
				pictureBox.DoubleClick += new EventHandler(this.Picture_DoubleClick);
			}
		}
	}
	/// <summary>
	/// A picture not already the form's size is enlarged: the form maximizes, the picture's grid
	/// size and location are saved, and the picture fills the form from the origin on top.
	/// Otherwise the saved slot and scroll position come back.
	/// </summary>
	private void Picture_DoubleClick(object sender, EventArgs e)
	{
		PictureBox pictureBox = (PictureBox)sender;
		if (this.WindowState == FormWindowState.Normal)
		{
			// Scroll is saved only while the window is normal, so the restoring double-click, made
			// while maximized, does not overwrite it with the zeroed values.
			this.savedHorizontalScroll = this.picturePanel.HorizontalScroll.Value;
			this.savedVerticalScroll = this.picturePanel.VerticalScroll.Value;
		}
		// Scrolling to the origin first makes the saved location and the (0, 0) placement
		// unscrolled panel coordinates.
		this.picturePanel.VerticalScroll.Value = 0;
		this.picturePanel.HorizontalScroll.Value = 0;
		if (pictureBox.Size != this.Size)
		{
			this.WindowState = FormWindowState.Maximized;
			this.pictureSize = pictureBox.Size;
			this.pictureLocation = pictureBox.Location;
			pictureBox.Size = this.Size;
			pictureBox.Location = new Point(0, 0);
			this.panelSize = this.picturePanel.Size;
			pictureBox.BringToFront();
		}
		else
		{
			this.WindowState = FormWindowState.Normal;
			pictureBox.Size = this.pictureSize;
			pictureBox.Location = this.pictureLocation;
			Point autoScrollPosition = new Point(this.savedHorizontalScroll, this.savedVerticalScroll);
			this.picturePanel.AutoScrollPosition = autoScrollPosition;
		}
	}
	/// <summary>
	/// Index 2 gives (316, 168), with steps of 156 pixels along one row.
	/// </summary>
	public Point GetThumbnailLocation(int index)
	{
		return new Point(index * 156 + 4, 168);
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
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ImageViewerForm));
		this.topPanel = new Panel();
		this.searchButton = new Button();
		this.searchLabel = new Label();
		this.searchBox = new TextBox();
		this.mainPanel = new Panel();
		this.picturePanel = new Panel();
		this.listPanel = new Panel();
		this.fileListBox = new ListBox();
		this.toolTip = new ToolTip(this.components);
		this.topPanel.SuspendLayout();
		this.mainPanel.SuspendLayout();
		this.picturePanel.SuspendLayout();
		this.listPanel.SuspendLayout();
		base.SuspendLayout();
		this.topPanel.BorderStyle = BorderStyle.FixedSingle;
		this.topPanel.Controls.Add(this.searchButton);
		this.topPanel.Controls.Add(this.searchLabel);
		this.topPanel.Controls.Add(this.searchBox);
		this.topPanel.Dock = DockStyle.Top;
		this.topPanel.Location = new Point(0, 0);
		this.topPanel.Name = StringResources.gwx(1031711010);
		this.topPanel.Size = new Size(1163, 76);
		this.topPanel.TabIndex = 40;
		this.searchButton.Location = new Point(359, 28);
		this.searchButton.Name = StringResources.gwx(1031723505);
		this.searchButton.Size = new Size(75, 23);
		this.searchButton.TabIndex = 36;
		this.searchButton.Text = StringResources.gwx(1031721265);
		this.searchButton.UseVisualStyleBackColor = true;
		this.searchButton.Click += new EventHandler(this.SearchButton_Click);
		this.searchLabel.AutoSize = true;
		this.searchLabel.Font = new Font(StringResources.gwx(1031706560), 10f);
		this.searchLabel.ForeColor = Color.White;
		this.searchLabel.Location = new Point(54, 31);
		this.searchLabel.Name = StringResources.gwx(1031546496);
		this.searchLabel.Size = new Size(63, 14);
		this.searchLabel.TabIndex = 35;
		this.searchLabel.Text = StringResources.gwx(1031546239);
		this.searchBox.Font = new Font(StringResources.gwx(1031706560), 10f);
		this.searchBox.Location = new Point(123, 28);
		this.searchBox.Name = StringResources.gwx(1031546220);
		this.searchBox.Size = new Size(223, 23);
		this.searchBox.TabIndex = 34;
		this.mainPanel.BorderStyle = BorderStyle.FixedSingle;
		this.mainPanel.Controls.Add(this.picturePanel);
		this.mainPanel.Controls.Add(this.listPanel);
		this.mainPanel.Dock = DockStyle.Fill;
		this.mainPanel.Location = new Point(0, 76);
		this.mainPanel.Name = StringResources.gwx(1031720785);
		this.mainPanel.Size = new Size(1163, 762);
		this.mainPanel.TabIndex = 41;
		this.picturePanel.AutoScroll = true;
		this.picturePanel.BorderStyle = BorderStyle.FixedSingle;
		this.picturePanel.Dock = DockStyle.Fill;
		this.picturePanel.Location = new Point(265, 0);
		this.picturePanel.Name = StringResources.gwx(1031711031);
		this.picturePanel.Size = new Size(896, 760);
		this.picturePanel.TabIndex = 42;
		this.listPanel.Controls.Add(this.fileListBox);
		this.listPanel.Dock = DockStyle.Left;
		this.listPanel.Location = new Point(0, 0);
		this.listPanel.Name = StringResources.gwx(1031676826);
		this.listPanel.Size = new Size(265, 760);
		this.listPanel.TabIndex = 41;
		this.fileListBox.Dock = DockStyle.Fill;
		this.fileListBox.Font = new Font(StringResources.gwx(1031706560), 10f);
		this.fileListBox.FormattingEnabled = true;
		this.fileListBox.Location = new Point(0, 0);
		this.fileListBox.Margin = new Padding(6, 3, 3, 3);
		this.fileListBox.Name = StringResources.gwx(1031546203);
		this.fileListBox.Size = new Size(265, 760);
		this.fileListBox.TabIndex = 35;
		this.fileListBox.SelectedIndexChanged += new EventHandler(this.FileListBox_SelectedIndexChanged);
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.FromArgb(0, 9, 40);
		this.ClientSize = new Size(1163, 838);
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.topPanel);
		this.Name = StringResources.gwx(1031546187);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringResources.gwx(1031717285);
		base.Load += new EventHandler(this.ImageViewerForm_Load);
		this.topPanel.ResumeLayout(false);
		this.topPanel.PerformLayout();
		this.mainPanel.ResumeLayout(false);
		this.picturePanel.ResumeLayout(false);
		this.listPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
