/*
 * Edits the watermark overlay text for a snapshot tab (built in the designer) and a video tab
 * (added at construction), and stores it in the shared options object. Switching tabs moves the
 * one control panel onto the chosen tab, rebuilds the keyword list and loads that tab's stored
 * values. Double-clicking a keyword inserts "word [key]" into the text. With images supplied, the
 * preview draws the text onto a copy of an image and shows it over the whole form, where clicks
 * and keys cycle the images. Saving trims each line and writes only the current tab's fields.
 */
using Weighing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class WatermarkSettingsForm : Form
{
	/// <summary>
	/// Source images for the preview. When this is null or empty, the preview button does nothing
	/// and Escape closes the form.
	/// </summary>
	private Image[] images;

	/// <summary>
	/// Non-null only while a preview is shown. Form_KeyDown checks it to decide whether keys
	/// navigate the preview or close the form.
	/// </summary>
	private PictureBox previewBox;

	private IContainer components;

	private TabControl tabOverlay;

	private TabPage tabSnapOverlay;

	private Panel panelControls;

	private CheckBox chkEnableOverlayWaterMark;

	private Button btnPreview;

	private Label lblFontShow;

	private Button btnCancel;

	private Button btnSave;

	private Button btnFontColor;

	private Button btnFontShow;

	private Label lblKeywords;

	private Label lblOverlayText;

	private TextBox txtOverlay;

	private ListView lvWord;

	private ColumnHeader colIndex;

	private ColumnHeader colWord;

	private ColumnHeader colKey;

	/// <summary>
	/// Shared options instance. Values written here go through SaveAllOptions.
	/// </summary>
	private readonly SysOptions options = OptionsHelper.Options;

	public WatermarkSettingsForm(Image[] images = null)
	{
		InitializeComponent();
		this.images = images;
		SkinManager.ApplySkin(this, true, new Control[1]
		{
			btnFontColor
		});
		// Must run after InitializeComponent because it adds a page to tabOverlay.
		AddVideoTab();
	}

	private void Form_Load(object sender, EventArgs e)
	{
		tabOverlay.SelectedIndex = 0;
		// AddVideoTab has already set index 0, so this assignment does not change the index and
		// raises no event. Calling the handler directly is what places the panel and loads the
		// first tab's values.
		tabOverlay_SelectedIndexChanged(tabOverlay, null);
	}

	private void Form_KeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview is set in InitializeComponent, so the form sees these keys before its child
		// controls do.
		if (previewBox != null && images != null && images.Length != 0)
		{
			switch (e.KeyCode)
			{
			case Keys.Space:
			case Keys.Right:
			case Keys.Down:
				ShowNextPreview(true);
				break;
			case Keys.Left:
			case Keys.Up:
				ShowNextPreview(false);
				break;
			case Keys.Escape:
				// In preview, Escape only leaves the preview rather than closing the form.
				previewBox_DoubleClick(sender, null);
				break;
			}
		}
		else if (e.KeyCode == Keys.Escape)
		{
			Close();
		}
	}

	private void btnFontColor_Click(object sender, EventArgs e)
	{
		Button button = sender as Button;
		// The dialog starts from the saved colour, not the button's current colour. The choice
		// lives only in the button's BackColor until Save.
		ColorDialog dialog = new ColorDialog
		{
			Color = Color.FromArgb(options.OverlayFontColor)
		};
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			button.BackColor = dialog.Color;
		}
	}

	private void btnFontShow_Click(object sender, EventArgs e)
	{
		FontDialog fontDialog = new FontDialog
		{
			Font = new Font(options.OverlayFontName, options.OverlayFontSize.ToSingle())
		};
		if (fontDialog.ShowDialog() == DialogResult.OK)
		{
			// Only the font family is applied to the button, which keeps its own size. The chosen
			// size goes into Tag, where Save and ShowPreview read it through ToSingle.
			btnFontShow.Font = new Font(fontDialog.Font.Name, btnFontShow.Font.Size);
			btnFontShow.Tag = fontDialog.Font.Size;
			lblFontShow.Text = $"{fontDialog.Font.Name},{fontDialog.Font.Size}";
		}
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		if (tabOverlay.SelectedTab.Name == "tabSnapOverlay")
		{
			// Splits on CRLF and trims every line through the lazily created cached delegate, then
			// writes the lines back, so both the text box and the stored text are trimmed. For
			// example, "  A [k] \r\nB" becomes "A [k]\r\nB".
			txtOverlay.Lines = txtOverlay.Text.Split(new string[1] { "\r\n" }, StringSplitOptions.None).Select(DelegateCache.OverlayLineMapper ?? (DelegateCache.OverlayLineMapper = new Func<string, string>(DelegateCache.Instance.MapOverlayLine))).ToArray();
			options.OverlayText = txtOverlay.Text;
			options.OverlayFontName = btnFontShow.Font.Name;
			options.OverlayFontSize = btnFontShow.Tag.ToSingle();
			options.OverlayFontColor = btnFontColor.BackColor.ToArgb();
		}
		else
		{
			// The video tab stores no font settings, only the text and the enable flag.
			txtOverlay.Lines = txtOverlay.Text.Split(new string[1] { "\r\n" }, StringSplitOptions.None).Select(DelegateCache.VideoLineMapper ?? (DelegateCache.VideoLineMapper = new Func<string, string>(DelegateCache.Instance.MapVideoLine))).ToArray();
			options.VideoOverlayText = txtOverlay.Text;
			options.EnableVideoWaterMark = chkEnableOverlayWaterMark.Checked;
		}
		options.SaveAllOptions();
		KDImage.OverlayFields = null;
		TimeoutMessageBox.Show(MultiLanguage.Translate("Component.Save.Succeeds", "保存成功。"), null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
		Close();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void btnPreview_Click(object sender, EventArgs e)
	{
		// Preview needs at least one image and non-blank text; otherwise the click is ignored.
		if (images != null && images.Length != 0 && !txtOverlay.Text.IsNullOrWhiteSpace())
		{
			previewBox = new PictureBox
			{
				Dock = DockStyle.Fill
			};
			base.Controls.Add(previewBox);
			previewBox.Click += previewBox_Click;
			previewBox.DoubleClick += previewBox_DoubleClick;
			// The docked picture box fills the maximised form, and ShowPreview brings it to the
			// front over the tabs.
			base.WindowState = FormWindowState.Maximized;
			ShowPreview(0);
		}
	}

	private void lvWord_DoubleClick(object sender, EventArgs e)
	{
		int caret = txtOverlay.SelectionStart;
		// True when the caret is at the very end of the text, or when the character after it is
		// '\n', which means the caret sits just before a CRLF. For "ab\r\ncd" with the caret at 2,
		// Text[3] is '\n' and 6 > 4, so this is true.
		bool atLineEnd = caret == txtOverlay.TextLength || (txtOverlay.TextLength > caret + 2 && txtOverlay.Text[caret + 1] == '\n');
		string insertion;
		string overlayText;
		int selectionLength;
		// True when the caret is at the start of a line that follows a line break, past the first
		// two characters.
		bool afterLineBreak = caret > 2 && txtOverlay.Text[caret - 1] == '\n';
		selectionLength = txtOverlay.SelectionLength;
		overlayText = txtOverlay.Text;
		if (selectionLength > 0)
		{
			// Selected text is replaced: it is removed first, and the caret stays at its start.
			overlayText = overlayText.Remove(caret, selectionLength);
		}
		// Builds "translated word [key]" from sub-items 1 and 2, which LoadWords fills. The list
		// allows only one selection.
		insertion = lvWord.SelectedItems[0].SubItems[1].Text + " [" + lvWord.SelectedItems[0].SubItems[2].Text + "]";
		if (atLineEnd && txtOverlay.TextLength > 0)
		{
			// At a line end the keyword goes on a new line. In the "ab\r\ncd" example the result
			// is "ab\r\nword [key]\r\ncd".
			insertion = "\r\n" + insertion;
		}
		if (afterLineBreak)
		{
			// At a line start, a trailing CRLF keeps the existing line's text below the keyword.
			insertion += "\r\n";
		}
		txtOverlay.Text = overlayText.Insert(caret, insertion);
		txtOverlay.SelectionStart = caret + insertion.Length;
	}

	private void previewBox_Click(object sender, EventArgs e)
	{
		ShowNextPreview(true);
	}

	private void previewBox_DoubleClick(object sender, EventArgs e)
	{
		base.Controls.Remove(previewBox);
		previewBox = null;
		base.WindowState = FormWindowState.Normal;
	}

	private void LoadWords()
	{
		// Keyed by the field text, so duplicate keys collapse into one entry. Each value is the
		// translation, with an empty default.
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		int i;
		string query = "select distinct TextContent from T_FieldDefinition where UDF is null";
		if (tabOverlay.SelectedTab.Name == "tabVideoOverlay")
		{
			// The video tab narrows the query with an extra Depart filter.
			query += " and Depart = 8";
		}
		DataTable dataTable = Weighing.BLL.FieldDefinitionBLL.Instance.GetDataTable(query, Array.Empty<object>());
		for (i = 0; i < dataTable.Rows.Count; i++)
		{
			string textContent = dataTable.Rows[i]["TextContent"].ToString();
			dictionary[textContent] = MultiLanguage.Translate(textContent, string.Empty);
		}
		// Fixed keys are added after the database rows. The video tab gets two more.
		dictionary["Common.Post"] = MultiLanguage.Translate("Common.Post", string.Empty);
		if (tabOverlay.SelectedTab.Name == "tabVideoOverlay")
		{
			dictionary["Common.Rado"] = MultiLanguage.Translate("Common.Rado", string.Empty);
			dictionary["Common.AD"] = MultiLanguage.Translate("Common.AD", string.Empty);
		}
		// A 1x20 image list is used here only to set the row height to 20 pixels.
		ImageList imageList = new ImageList
		{
			ImageSize = new Size(1, 20)
		};
		lvWord.SmallImageList = imageList;
		int rowNumber = 0;
		lvWord.BeginUpdate();
		foreach (KeyValuePair<string, string> item in dictionary)
		{
			// Rows are numbered from 1. Columns hold the number, the translated word and the key.
			ListViewItem value = new ListViewItem(new string[3]
			{
				$"[{++rowNumber}]",
				item.Value,
				item.Key
			});
			lvWord.Items.Add(value);
		}
		lvWord.EndUpdate();
	}

	private void ShowPreview(int index)
	{
		string overlayText = txtOverlay.Text;
		// Removes every "[keyword]" token so the preview shows only the surrounding text; for
		// example, "Weight [W]" becomes "Weight ".
		string[] keywords = overlayText.ExtractPairSignWords('[', ']');
		foreach (string keyword in keywords)
		{
			overlayText = overlayText.Replace("[" + keyword + "]", string.Empty);
		}
		// Draws on a copy so the source images stay unchanged. Font name, size and colour come
		// from the buttons, so unsaved choices are previewed.
		Image image = KDImage.CopyImage(images[index]);
		KDImage.DrawOverlayText(image, overlayText, btnFontShow.Font.Name, btnFontShow.Tag.ToSingle(), btnFontColor.BackColor, new Point(0, 0));
		previewBox.Dock = DockStyle.Fill;
		previewBox.BackgroundImage = image;
		previewBox.BackgroundImageLayout = ImageLayout.Zoom;
		previewBox.Visible = true;
		previewBox.BringToFront();
	}

	private void ShowNextPreview(bool forward)
	{
		if (previewBox.BackgroundImage != null && images.Length >= 1)
		{
			// The current image index is kept in the picture box's Tag.
			int index = previewBox.Tag.ToInt32(null, null);
			if (forward)
			{
				// Wraps forward. With 3 images, index 2 goes to 0.
				index = ++index % images.Length;
			}
			else
			{
				// With 3 images, index 0 gives -1 % 3 = -1, which the check below turns into 2.
				index = --index % images.Length;
				if (index < 0)
				{
					index = images.Length - 1;
				}
			}
			previewBox.Tag = index;
			ShowPreview(index);
		}
	}

	private void AddVideoTab()
	{
		string tabText = "抓拍叠加";
		string tabName = "tabVideoOverlay";
		// Adds the page only if no control with that name exists yet. TabPages.Add uses the name
		// as the page's key.
		if (Controls.Find(tabName, searchAllChildren: true).Length < 1)
		{
			tabOverlay.TabPages.Add(tabName, tabText);
		}
		tabOverlay.SelectedIndex = 0;
	}

	private void tabOverlay_SelectedIndexChanged(object sender, EventArgs e)
	{
		TabPage selectedTab = tabOverlay.SelectedTab;
		string key = "tabControl";
		// "tabControl" is the Name given to panelControls in InitializeComponent. Reparenting
		// moves the single set of controls onto whichever tab is selected.
		if (Controls.Find(key, searchAllChildren: true).Length != 0)
		{
			(Controls.Find(key, searchAllChildren: true)[0] as Panel).Parent = selectedTab;
		}
		chkEnableOverlayWaterMark.Visible = selectedTab.Name == "tabVideoOverlay";
		Button button = btnPreview;
		Label label = lblFontShow;
		bool visible;
		bool isSnapTab;
		// Font buttons, font label and preview show only on the snapshot tab. The enable checkbox
		// shows only on the video tab.
		btnFontShow.Visible = isSnapTab = (btnFontColor.Visible = selectedTab.Name == "tabSnapOverlay");
		label.Visible = visible = isSnapTab;
		button.Visible = visible;
		LoadOptions();
	}

	private void LoadOptions()
	{
		// Cleared first because LoadWords only appends.
		lvWord.Items.Clear();
		LoadWords();
		if (tabOverlay.SelectedTab.Name == "tabSnapOverlay")
		{
			txtOverlay.Text = options.OverlayText;
			btnFontColor.BackColor = Color.FromArgb(options.OverlayFontColor);
			// As in btnFontShow_Click, the button keeps its own size, and the stored size goes
			// into Tag.
			btnFontShow.Font = new Font(options.OverlayFontName, btnFontShow.Font.Size);
			btnFontShow.Tag = options.OverlayFontSize;
			lblFontShow.Text = $"{options.OverlayFontName},{options.OverlayFontSize}";
		}
		else
		{
			txtOverlay.Text = options.VideoOverlayText;
			chkEnableOverlayWaterMark.Checked = options.EnableVideoWaterMark;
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

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WatermarkSettingsForm));
		tabOverlay = new System.Windows.Forms.TabControl();
		tabSnapOverlay = new System.Windows.Forms.TabPage();
		panelControls = new System.Windows.Forms.Panel();
		chkEnableOverlayWaterMark = new System.Windows.Forms.CheckBox();
		btnPreview = new System.Windows.Forms.Button();
		lblFontShow = new System.Windows.Forms.Label();
		btnCancel = new System.Windows.Forms.Button();
		btnSave = new System.Windows.Forms.Button();
		btnFontColor = new System.Windows.Forms.Button();
		btnFontShow = new System.Windows.Forms.Button();
		lblKeywords = new System.Windows.Forms.Label();
		lblOverlayText = new System.Windows.Forms.Label();
		txtOverlay = new System.Windows.Forms.TextBox();
		lvWord = new System.Windows.Forms.ListView();
		colIndex = new System.Windows.Forms.ColumnHeader();
		colWord = new System.Windows.Forms.ColumnHeader();
		colKey = new System.Windows.Forms.ColumnHeader();
		tabOverlay.SuspendLayout();
		tabSnapOverlay.SuspendLayout();
		panelControls.SuspendLayout();
		SuspendLayout();
		tabOverlay.Controls.Add(tabSnapOverlay);
		tabOverlay.Location = new System.Drawing.Point(3, 12);
		tabOverlay.Name = "tabOverlay";
		tabOverlay.SelectedIndex = 0;
		tabOverlay.Size = new System.Drawing.Size(545, 448);
		tabOverlay.TabIndex = 0;
		tabOverlay.SelectedIndexChanged += new System.EventHandler(tabOverlay_SelectedIndexChanged);
		tabSnapOverlay.Controls.Add(panelControls);
		tabSnapOverlay.Location = new System.Drawing.Point(4, 22);
		tabSnapOverlay.Name = "tabSnapOverlay";
		tabSnapOverlay.Padding = new System.Windows.Forms.Padding(3);
		tabSnapOverlay.Size = new System.Drawing.Size(537, 422);
		tabSnapOverlay.TabIndex = 0;
		tabSnapOverlay.Text = "抓拍叠加";
		tabSnapOverlay.UseVisualStyleBackColor = true;
		panelControls.Controls.Add(chkEnableOverlayWaterMark);
		panelControls.Controls.Add(btnPreview);
		panelControls.Controls.Add(lblFontShow);
		panelControls.Controls.Add(btnCancel);
		panelControls.Controls.Add(btnSave);
		panelControls.Controls.Add(btnFontColor);
		panelControls.Controls.Add(btnFontShow);
		panelControls.Controls.Add(lblKeywords);
		panelControls.Controls.Add(lblOverlayText);
		panelControls.Controls.Add(txtOverlay);
		panelControls.Controls.Add(lvWord);
		panelControls.Location = new System.Drawing.Point(-4, 0);
		panelControls.Name = "tabControl";
		panelControls.Size = new System.Drawing.Size(545, 416);
		panelControls.TabIndex = 0;
		chkEnableOverlayWaterMark.AutoSize = true;
		chkEnableOverlayWaterMark.Location = new System.Drawing.Point(344, 310);
		chkEnableOverlayWaterMark.Name = "chkEnableOverlayWaterMark";
		chkEnableOverlayWaterMark.Size = new System.Drawing.Size(96, 16);
		chkEnableOverlayWaterMark.TabIndex = 32;
		chkEnableOverlayWaterMark.Text = "启用视频水印";
		chkEnableOverlayWaterMark.UseVisualStyleBackColor = true;
		btnPreview.Location = new System.Drawing.Point(16, 371);
		btnPreview.Name = "btnFuzhi";
		btnPreview.Size = new System.Drawing.Size(125, 40);
		btnPreview.TabIndex = 31;
		btnPreview.Text = "复制";
		btnPreview.UseVisualStyleBackColor = true;
		btnPreview.Click += new System.EventHandler(btnPreview_Click);
		lblFontShow.AutoSize = true;
		lblFontShow.Location = new System.Drawing.Point(190, 315);
		lblFontShow.Name = "lblFontShow";
		lblFontShow.Size = new System.Drawing.Size(53, 12);
		lblFontShow.TabIndex = 30;
		lblFontShow.Text = "字体示例";
		btnCancel.Location = new System.Drawing.Point(399, 371);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new System.Drawing.Size(125, 40);
		btnCancel.TabIndex = 29;
		btnCancel.Text = "取消";
		btnCancel.UseVisualStyleBackColor = true;
		btnCancel.Click += new System.EventHandler(btnCancel_Click);
		btnSave.Location = new System.Drawing.Point(185, 371);
		btnSave.Name = "btnSave";
		btnSave.Size = new System.Drawing.Size(125, 40);
		btnSave.TabIndex = 28;
		btnSave.Text = "保存";
		btnSave.UseVisualStyleBackColor = true;
		btnSave.Click += new System.EventHandler(btnSave_Click);
		btnFontColor.FlatAppearance.BorderSize = 0;
		btnFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		btnFontColor.Location = new System.Drawing.Point(15, 305);
		btnFontColor.Name = "btnFontBackColor";
		btnFontColor.Size = new System.Drawing.Size(76, 33);
		btnFontColor.TabIndex = 27;
		btnFontColor.Text = "字体颜色";
		btnFontColor.UseVisualStyleBackColor = true;
		btnFontColor.Click += new System.EventHandler(btnFontColor_Click);
		btnFontShow.Location = new System.Drawing.Point(108, 305);
		btnFontShow.Name = "btnFontShow";
		btnFontShow.Size = new System.Drawing.Size(76, 33);
		btnFontShow.TabIndex = 26;
		btnFontShow.Text = "字体";
		btnFontShow.UseVisualStyleBackColor = true;
		btnFontShow.Click += new System.EventHandler(btnFontShow_Click);
		lblKeywords.AutoSize = true;
		lblKeywords.Location = new System.Drawing.Point(318, 6);
		lblKeywords.Name = "label4";
		lblKeywords.Size = new System.Drawing.Size(53, 12);
		lblKeywords.TabIndex = 25;
		lblKeywords.Text = "关键字及";
		lblOverlayText.AutoSize = true;
		lblOverlayText.Location = new System.Drawing.Point(14, 6);
		lblOverlayText.Name = "lblOverTemp";
		lblOverlayText.Size = new System.Drawing.Size(53, 12);
		lblOverlayText.TabIndex = 24;
		lblOverlayText.Text = "叠加内容";
		txtOverlay.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
		txtOverlay.Location = new System.Drawing.Point(10, 25);
		txtOverlay.Multiline = true;
		txtOverlay.Name = "txtOverlay";
		txtOverlay.Size = new System.Drawing.Size(300, 254);
		txtOverlay.TabIndex = 23;
		lvWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[3] { colIndex, colWord, colKey });
		lvWord.FullRowSelect = true;
		lvWord.GridLines = true;
		lvWord.HideSelection = false;
		lvWord.Location = new System.Drawing.Point(316, 23);
		lvWord.MultiSelect = false;
		lvWord.Name = "lvWord";
		lvWord.Size = new System.Drawing.Size(219, 256);
		lvWord.TabIndex = 22;
		lvWord.UseCompatibleStateImageBehavior = false;
		lvWord.View = System.Windows.Forms.View.Details;
		lvWord.DoubleClick += new System.EventHandler(lvWord_DoubleClick);
		colIndex.Text = "编号";
		colIndex.Width = 30;
		colWord.Text = "叠加词";
		colWord.Width = 90;
		colKey.Text = "关键字";
		colKey.Width = 90;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(546, 472);
		base.Controls.Add(tabOverlay);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FrmOverlay";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		base.Text = "叠加设置";
		base.Load += new System.EventHandler(Form_Load);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
		tabOverlay.ResumeLayout(performLayout: false);
		tabSnapOverlay.ResumeLayout(performLayout: false);
		panelControls.ResumeLayout(performLayout: false);
		panelControls.PerformLayout();
		ResumeLayout(performLayout: false);
	}

	[Serializable]
	private sealed partial class DelegateCache
	{
		/// <summary>
		/// Cached delegates are created on the first save and then shared by every form instance.
		/// </summary>
		public static Func<string, string> OverlayLineMapper;

		public static Func<string, string> VideoLineMapper;

		public static readonly DelegateCache Instance = new DelegateCache();

		// Each line of the overlay text is stored trimmed.
		internal string MapOverlayLine(string line) => line.Trim();

		/// <summary>
		/// Video lines are trimmed the same way as overlay lines.
		/// </summary>
		internal string MapVideoLine(string line) => line.Trim();
	}
}
