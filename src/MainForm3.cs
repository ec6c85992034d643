/*
 * A Windows Forms window that lists preset records from the business-logic layer in a read-only
 * grid, and lets the user edit or delete them with buttons or open them by presenting an RFID
 * card. The reader opens on a pool thread once the form is shown. Each card it reports is decoded,
 * looked up by card number and shown in a modal edit dialog on the UI thread, after which the grid
 * reloads and the reader reopens. A single reader is held in _reader; it is closed before being
 * replaced, around the config dialog, and when the form closes. Button texts and grid headers go
 * through MultiLanguage.Translate, with the designer text as the fallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using KDDevice;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class MainForm3 : Form
{
    /// <summary>
    /// Assigned by OpenReader on a pool thread and read on the UI thread, so it stays null until
    /// the first open finishes.
    /// </summary>
    private RFIDReader _reader;
    private IContainer components;
    private DataGridView dataGridView1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
    private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    private DataGridViewTextBoxColumn Icno;
    private Button button5;
    private Button button3;
    private Button button1;
    private Button button2;
    private Panel panel1;
    private TableLayoutPanel tableLayoutPanel1;
    /// <summary>
    /// Fixed to the HZXX preset type; grid loading, the card lookup and deletion all go through
    /// this instance.
    /// </summary>
    private PresetInfoBLL _presetInfoBll = new PresetInfoBLL(PresetType.HZXX);
    public string searchText = string.Empty;
    public string defaultKey = StringResources.gwx(1031771807);
    public string lastCardCode = string.Empty;
    public MainForm3()
    {
        // Controls must exist before the skin and translations touch them, and TranslateTexts then
        // overwrites the designer's button texts.
        InitializeComponent();
        FormExt.EscapeToQuit(this);
        SkinManager.ApplySkin(this, true);
        TranslateTexts();
    }
    private void MainForm3_Load(object sender, EventArgs e)
    {
        // Grid settings are applied before the first bind. LoadData runs again after every edit,
        // delete and card dialog.
        InitGrid(dataGridView1);
        LoadData();
    }
    /// <summary>
    /// The reader starts on Shown rather than Load, so the window is visible before the device
    /// opens.
    /// </summary>
    private void MainForm3_Shown(object sender, EventArgs e)
    {
        StartReaderAsync();
    }
    private void MainForm3_FormClosed(object sender, FormClosedEventArgs e)
    {
        // The null check covers closing the form before the reader finished opening.
        _reader?.Close();
    }
    private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Reuses the edit handler; its sender and args are not read.
        EditButton_Click(null, null);
    }
    private void ReadCardButton_Click(object sender, EventArgs e)
    {
        if (_reader != null && _reader.IsRunning)
        {
            // No result is read here; cards reach the form only through the CardIDReceived handler
            // attached in OpenReader.
            _reader.ReadSingleCard();
        }
        else
        {
            // Reached while the pool-thread open is still running, or after Reader_CardIDRead has
            // closed the reader for a dialog.
            MessageBox.Show(StringResources.gwx(1031771777));
        }
    }
    private void EditButton_Click(object sender, EventArgs e)
    {
        try
        {
            var carFileViewModel = dataGridView1.CurrentRow?.DataBoundItem as CarFileViewModel;
            if (carFileViewModel == null)
            {
                return;
            }

            // The button path titles the options with the row's Field1 and makes them visible but
            // disabled; the card path passes default options.
            var print = new ReportOptions();
            print.SetTitle(carFileViewModel.Field1);
            print.SetVisible(true);
            print.SetEnabled(false);
            var frmvehicle = new PresetInfoEditForm(carFileViewModel, print);
            frmvehicle.ShowDialog();
            // Runs once the modal dialog has closed, whether or not anything was saved.
            LoadData();
        }
        catch (Exception er)
        {
            // Any exception from building or showing the dialog is reported in a message box
            // instead of escaping the handler.
            MessageBox.Show(er.Message);
        }
    }
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        // The row is cast to PresetInfoEntity here but to CarFileViewModel in EditButton_Click; if
        // the bound item is not this type, record is null and nothing is deleted.
        var record = dataGridView1.CurrentRow?.DataBoundItem as PresetInfoEntity;
        if (record != null && MessageBox.Show(string.Format(StringResources.gwx(1031771506), record.ID, record.Field1, record.Field2), StringResources.gwx(1031771457), MessageBoxButtons.OKCancel)
            == DialogResult.OK)
        {
            // hr is the number of rows matched by the ID predicate and removed.
            int hr = _presetInfoBll.Delete(p => p.ID == record.ID);
            // The count of deleted rows is reported only when at least one row was removed.
            if (hr > 0) { MessageBox.Show(string.Format(StringResources.gwx(1031771454), hr)); }

            LoadData();
        }
    }
    private void ConfigButton_Click(object sender, EventArgs e)
    {
        var editor = new RfidConfigForm();

        // The reader is closed while the config dialog is open and restarted afterwards so the new
        // settings are loaded.
        _reader?.Close();
        editor.ShowDialog();

        StartReaderAsync();
    }
    /// <summary>
    /// The first 12 bytes of a new GUID form the EPC, so each click writes a fresh 96-bit value.
    /// For a reader that is not a UHFReader the cast yields null and nothing is written.
    /// </summary>
    private void WriteTagButton_Click(object sender, EventArgs e)
    {
        (_reader as UHFReader)?.WriteEPCTagG2(Guid.NewGuid().ToByteArray().Take(12).ToArray());
    }
    /// <summary>
    /// Calls to this method are compiled out of non-DEBUG builds.
    /// </summary>
    [Conditional("DEBUG")]
    private void AddWriteTagButton()
    {
        // The button copies button3's size and, added without a cell position, goes into the next
        // free cell of tableLayoutPanel1, after the four designer buttons.
        var pd = new Button()
        {
            Text = StringResources.gwx(1031771423),
            Size = button3.Size,
            FlatStyle = FlatStyle.Flat,
            Anchor = AnchorStyles.None,
        };
        pd.Click += WriteTagButton_Click;
        tableLayoutPanel1.Controls.Add(pd);
    }
    private void InitGrid(DataGridView a)
    {
        DataGridViewExt.ShowRowNumberInHeader(a);
        DataGridViewExt.SetManualScrollMode(a);

        a.AllowUserToAddRows = false;
        a.AllowUserToDeleteRows = false;
        a.ReadOnly = true;
        a.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        a.BorderStyle = BorderStyle.None;
        a.EnableHeadersVisualStyles = false;
        // A new Font keeps the current header font's name and size and changes only the style to
        // bold.
        a.ColumnHeadersDefaultCellStyle.Font = new Font(a.ColumnHeadersDefaultCellStyle.Font.Name,
            a.ColumnHeadersDefaultCellStyle.Font.Size, FontStyle.Bold);
        a.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        a.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        // DisplayedCells sizing measures only the visible rows, so long lists do not force every
        // row to be measured.
        a.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        a.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        a.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
    }
    private void LoadData()
    {
        var hz = _presetInfoBll.GetCarFileViewList();
        // Columns whose DataPropertyName matches a property of the view model bind to the designer
        // columns.
        dataGridView1.DataSource = hz.ToBindingCollection();

        // Starts at 1, so the first column keeps its designer header text.
        for (int n = 1; n < dataGridView1.ColumnCount; n++)
        {
            // The translation key is a fixed prefix plus the column name, and the column name is
            // the fallback text.
            dataGridView1.Columns[n].HeaderText = MultiLanguage.Translate(StringResources.gwx(1031732610) + dataGridView1.Columns[n].Name,
                dataGridView1.Columns[n].Name);
        }
    }
    /// <summary>
    /// Any previous reader is closed before a new one is created, so two instances never hold the
    /// device at once.
    /// </summary>
    private void OpenReader()
    {
        _reader?.Close();
        _reader = RFIDReaderHelper.LoadCardWriter();
        // The handler is attached to each new instance, and Run comes after it, so no card can
        // arrive before the handler exists.
        _reader.CardIDReceived += (sender, e) => Reader_CardIDRead(sender, e.CardID);
        _reader.Run();
    }
    /// <summary>
    /// Opening the reader runs on a pool thread so a slow device open does not freeze the form; the
    /// await returns nothing to handle.
    /// </summary>
    private async void StartReaderAsync()
    {
        // An exception thrown by OpenReader is rethrown at this await, on the UI thread's context.
        await Task.Run(() => OpenReader());
    }
    /// <summary>
    /// Raised by the reader, possibly off the UI thread, so any UI work is marshalled through
    /// BeginInvoke. Reads are ignored while an edit dialog is already open.
    /// </summary>
    private void Reader_CardIDRead(object sender, string cardCode)
    {
        if (!string.IsNullOrEmpty(cardCode) && FormHelper.FindOpenedForm<PresetInfoEditForm>() == null)
        {
            // The reader is closed before the lookup so further reads cannot queue more dialogs
            // while this card is handled; it is restarted once the dialog closes.
            _reader.Close();

            // Both values are captured for the check inside the later UI callback.
            bool readerClosed = true;
            bool isUhfReader = _reader is UHFReader;
            // The decoded number serves both as the lookup value and as Field1 of a new record.
            var cardNo = (KDCard.EPCDecode(cardCode));
            // The decode and this lookup run before BeginInvoke, so they execute on whichever
            // thread raised the event.
            var model = _presetInfoBll.GetModel(StringResources.gwx(1031727382), cardNo);
            // An unknown card gets a new unsaved record with ID 0, prefilled with the decoded card
            // number and the current time.
            if (model == null)
            {
                model = new PresetInfoEntity();
                model.Field1 = cardNo;
                // The timestamp uses a format string from the resources.
                model.Field8 = DateTime.Now.ToString(StringResources.gwx(1031703269));
            }

            // ShowDialog blocks, so LoadData runs only after the dialog closes and then shows any
            // saved change.
            BeginInvoke(new Action(() =>
            {
                // The open-dialog check is repeated on the UI thread because another read may have
                // opened one between the first check and this callback.
                if (FormHelper.FindOpenedForm<PresetInfoEditForm>() != null
                    || model.ID == 0 && readerClosed == false && isUhfReader == true)
                {
                    return;
                }

                var print = new ReportOptions();
                // Default options here, unlike the title and disabled state set by
                // EditButton_Click.
                var frmvehicle = new PresetInfoEditForm(model, print);
                frmvehicle.ShowDialog();
                LoadData();
                // Reopening lets the next card be read, but only on the path that actually showed
                // the dialog.
                StartReaderAsync();
            }));
        }
    }
    private void TranslateTexts()
    {
        // Each button's translation key has its own fallback text, which is used when no
        // translation is found.
        button1.Text = MultiLanguage.Translate(StringResources.gwx(1031771402), StringResources.gwx(1031699125));
        button3.Text = MultiLanguage.Translate(StringResources.gwx(1031771643), StringResources.gwx(1031700458));
        button5.Text = MultiLanguage.Translate(StringResources.gwx(1031732238), StringResources.gwx(1031713475));
        button2.Text = MultiLanguage.Translate(StringResources.gwx(1031771636), StringResources.gwx(1031699083));
    }
    protected override void Dispose(bool disposing)
    {
        // Only designer components are released here; the reader is closed in
        // MainForm3_FormClosed.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// The grid fills the panel below a 64-pixel top row. Of the row's six columns, five are fixed
    /// at 120 pixels and the last takes the remaining width. dataGridViewTextBoxColumn12 and Icno
    /// bind the same property under different headers.
    /// </summary>
    private void InitializeComponent()
    {
        var dataGridViewCellStyle1 = new DataGridViewCellStyle();
        var dataGridViewCellStyle2 = new DataGridViewCellStyle();
        var resources = new ComponentResourceManager(typeof(MainForm3));
        this.dataGridView1 = new DataGridView();
        this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
        this.Icno = new DataGridViewTextBoxColumn();
        this.button5 = new Button();
        this.button3 = new Button();
        this.button1 = new Button();
        this.button2 = new Button();
        this.panel1 = new Panel();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        ((ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.panel1.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // dataGridView1
        // 
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font(StringResources.gwx(1031706560), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
        this.dataGridViewTextBoxColumn1,
        this.dataGridViewTextBoxColumn2,
        this.dataGridViewTextBoxColumn3,
        this.dataGridViewTextBoxColumn4,
        this.dataGridViewTextBoxColumn5,
        this.dataGridViewTextBoxColumn6,
        this.dataGridViewTextBoxColumn7,
        this.dataGridViewTextBoxColumn8,
        this.dataGridViewTextBoxColumn9,
        this.dataGridViewTextBoxColumn10,
        this.dataGridViewTextBoxColumn11,
        this.dataGridViewTextBoxColumn12,
        this.Icno});
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Window;
        dataGridViewCellStyle2.Font = new Font(StringResources.gwx(1031706560), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
        this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
        this.dataGridView1.Dock = DockStyle.Fill;
        this.dataGridView1.Location = new Point(0, 64);
        this.dataGridView1.Name = StringResources.gwx(1031696588);
        this.dataGridView1.RowHeadersWidth = 51;
        this.dataGridView1.RowTemplate.Height = 23;
        this.dataGridView1.Size = new Size(943, 490);
        this.dataGridView1.TabIndex = 27;
        this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView1_CellDoubleClick);
        // 
        // dataGridViewTextBoxColumn1
        // 
        this.dataGridViewTextBoxColumn1.DataPropertyName = StringResources.gwx(1031706084);
        this.dataGridViewTextBoxColumn1.HeaderText = StringResources.gwx(1031706084);
        this.dataGridViewTextBoxColumn1.Name = StringResources.gwx(1031706084);
        this.dataGridViewTextBoxColumn1.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn2
        // 
        this.dataGridViewTextBoxColumn2.DataPropertyName = StringResources.gwx(1031727382);
        this.dataGridViewTextBoxColumn2.HeaderText = StringResources.gwx(1031771612);
        this.dataGridViewTextBoxColumn2.Name = StringResources.gwx(1031727382);
        this.dataGridViewTextBoxColumn2.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn3
        // 
        this.dataGridViewTextBoxColumn3.DataPropertyName = StringResources.gwx(1031704834);
        this.dataGridViewTextBoxColumn3.HeaderText = StringResources.gwx(1031771593);
        this.dataGridViewTextBoxColumn3.Name = StringResources.gwx(1031704834);
        this.dataGridViewTextBoxColumn3.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn4
        // 
        this.dataGridViewTextBoxColumn4.DataPropertyName = StringResources.gwx(1031732599);
        this.dataGridViewTextBoxColumn4.HeaderText = StringResources.gwx(1031732599);
        this.dataGridViewTextBoxColumn4.Name = StringResources.gwx(1031732599);
        this.dataGridViewTextBoxColumn4.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn5
        // 
        this.dataGridViewTextBoxColumn5.DataPropertyName = StringResources.gwx(1031732555);
        this.dataGridViewTextBoxColumn5.HeaderText = StringResources.gwx(1031732555);
        this.dataGridViewTextBoxColumn5.Name = StringResources.gwx(1031732555);
        this.dataGridViewTextBoxColumn5.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn6
        // 
        this.dataGridViewTextBoxColumn6.DataPropertyName = StringResources.gwx(1031732513);
        this.dataGridViewTextBoxColumn6.HeaderText = StringResources.gwx(1031732513);
        this.dataGridViewTextBoxColumn6.Name = StringResources.gwx(1031732513);
        this.dataGridViewTextBoxColumn6.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn7
        // 
        this.dataGridViewTextBoxColumn7.DataPropertyName = StringResources.gwx(1031732487);
        this.dataGridViewTextBoxColumn7.HeaderText = StringResources.gwx(1031732487);
        this.dataGridViewTextBoxColumn7.Name = StringResources.gwx(1031732487);
        this.dataGridViewTextBoxColumn7.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn8
        // 
        this.dataGridViewTextBoxColumn8.DataPropertyName = StringResources.gwx(1031732701);
        this.dataGridViewTextBoxColumn8.HeaderText = StringResources.gwx(1031732701);
        this.dataGridViewTextBoxColumn8.Name = StringResources.gwx(1031732701);
        this.dataGridViewTextBoxColumn8.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn9
        // 
        this.dataGridViewTextBoxColumn9.DataPropertyName = StringResources.gwx(1031732321);
        this.dataGridViewTextBoxColumn9.HeaderText = StringResources.gwx(1031732321);
        this.dataGridViewTextBoxColumn9.Name = StringResources.gwx(1031732321);
        this.dataGridViewTextBoxColumn9.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn10
        // 
        this.dataGridViewTextBoxColumn10.DataPropertyName = StringResources.gwx(1031730698);
        this.dataGridViewTextBoxColumn10.HeaderText = StringResources.gwx(1031730698);
        this.dataGridViewTextBoxColumn10.Name = StringResources.gwx(1031730698);
        this.dataGridViewTextBoxColumn10.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn11
        // 
        this.dataGridViewTextBoxColumn11.DataPropertyName = StringResources.gwx(1031732659);
        this.dataGridViewTextBoxColumn11.HeaderText = StringResources.gwx(1031732659);
        this.dataGridViewTextBoxColumn11.Name = StringResources.gwx(1031732659);
        this.dataGridViewTextBoxColumn11.ReadOnly = true;
        // 
        // dataGridViewTextBoxColumn12
        // 
        this.dataGridViewTextBoxColumn12.DataPropertyName = StringResources.gwx(1031771586);
        this.dataGridViewTextBoxColumn12.HeaderText = StringResources.gwx(1031771582);
        this.dataGridViewTextBoxColumn12.Name = StringResources.gwx(1031771567);
        this.dataGridViewTextBoxColumn12.ReadOnly = true;
        // 
        // Icno
        // 
        this.Icno.DataPropertyName = StringResources.gwx(1031771586);
        this.Icno.HeaderText = StringResources.gwx(1031771537);
        this.Icno.Name = StringResources.gwx(1031771534);
        this.Icno.ReadOnly = true;
        // 
        // button5
        // 
        this.button5.Anchor = AnchorStyles.None;
        this.button5.Location = new Point(256, 14);
        this.button5.Name = StringResources.gwx(1031731994);
        this.button5.Size = new Size(87, 35);
        this.button5.TabIndex = 26;
        this.button5.Text = StringResources.gwx(1031713475);
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new EventHandler(DeleteButton_Click);
        // 
        // button3
        // 
        this.button3.Anchor = AnchorStyles.None;
        this.button3.Location = new Point(136, 14);
        this.button3.Name = StringResources.gwx(1031725634);
        this.button3.Size = new Size(87, 35);
        this.button3.TabIndex = 25;
        this.button3.Text = StringResources.gwx(1031700458);
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(EditButton_Click);
        // 
        // button1
        // 
        this.button1.Anchor = AnchorStyles.None;
        this.button1.Location = new Point(16, 14);
        this.button1.Margin = new Padding(2);
        this.button1.Name = StringResources.gwx(1031732044);
        this.button1.Size = new Size(87, 35);
        this.button1.TabIndex = 29;
        this.button1.Text = StringResources.gwx(1031699125);
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new EventHandler(ReadCardButton_Click);
        // 
        // button2
        // 
        this.button2.Anchor = AnchorStyles.None;
        this.button2.Location = new Point(376, 14);
        this.button2.Name = StringResources.gwx(1031771263);
        this.button2.Size = new Size(87, 35);
        this.button2.TabIndex = 33;
        this.button2.Text = StringResources.gwx(1031767874);
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(ConfigButton_Click);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.dataGridView1);
        this.panel1.Controls.Add(this.tableLayoutPanel1);
        this.panel1.Dock = DockStyle.Fill;
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = StringResources.gwx(1031729454);
        this.panel1.Size = new Size(943, 554);
        this.panel1.TabIndex = 35;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 6;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.button1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.button2, 3, 0);
        this.tableLayoutPanel1.Controls.Add(this.button3, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.button5, 2, 0);
        this.tableLayoutPanel1.Dock = DockStyle.Top;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = StringResources.gwx(1031771236);
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new Size(943, 64);
        this.tableLayoutPanel1.TabIndex = 34;
        // 
        // Form1
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(943, 554);
        this.Controls.Add(this.panel1);
        this.Icon = ((Icon)(resources.GetObject(StringResources.gwx(1031702691))));
        this.KeyPreview = true;
        this.Margin = new Padding(2);
        this.Name = StringResources.gwx(1031771219);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031771195);
        this.FormClosed += new FormClosedEventHandler(MainForm3_FormClosed);
        this.Load += new EventHandler(MainForm3_Load);
        this.Shown += new EventHandler(MainForm3_Shown);
        ((ISupportInitialize)(this.dataGridView1)).EndInit();
        this.panel1.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
