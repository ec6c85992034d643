/*
 * Shows two weighing records side by side in a modal dialog, lets the user mark one as the target,
 * and merges the other record into it. On Load, both records are fetched by serial number, and
 * their weights, status, time and first matching picture fill the labels. The two check boxes act
 * as an either-or choice. A merge runs only when both records hold one particular status value and
 * the user confirms it. MergeRecords then rewrites the target's weight and time fields, saves it,
 * sets a new status on the source, and copies the source's pictures under names built from the
 * target's serial number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class MergeWeighingForm : Form
{
    /// <summary>
    /// Read once when the form is built; its PicturePath is the root of every picture folder path
    /// that CopyPictures and LoadPicture build.
    /// </summary>
    private SysOptions options = OptionsHelper.Options;
    /// <summary>
    /// These serial numbers come from the caller. The records are fetched again on Load and again
    /// on merge, so the merge works on stored data rather than on what the labels show.
    /// </summary>
    private string firstSerialNumber;
    private string secondSerialNumber;
    private IContainer components;
    private Label tipLabel;
    private GroupBox firstGroupBox;
    private GroupBox secondGroupBox;
    private Button mergeButton;
    private Button cancelButton;
    private Label firstCarNumberLabel;
    private Label firstSerialNumberLabel;
    private Label firstWeighingTimeLabel;
    private Label firstStatusLabel;
    private Label firstNetWeightLabel;
    private Label firstTareWeightLabel;
    private Label firstGrossWeightLabel;
    private PictureBox firstPictureBox;
    private Label firstPictureLabel;
    private PictureBox secondPictureBox;
    private Label secondPictureLabel;
    private Label secondWeighingTimeLabel;
    private Label secondStatusLabel;
    private Label secondNetWeightLabel;
    private Label secondTareWeightLabel;
    private Label secondGrossWeightLabel;
    private Label secondCarNumberLabel;
    private Label secondSerialNumberLabel;
    private CheckBox firstCheckBox;
    private CheckBox secondCheckBox;
    /// <summary>
    /// Only stores the serial numbers; nothing is looked up until the Load event runs.
    /// </summary>
    public MergeWeighingForm(string firstSerialNumber, string secondSerialNumber)
    {
        InitializeComponent();
        this.firstSerialNumber = firstSerialNumber;
        this.secondSerialNumber = secondSerialNumber;
    }
    /// <summary>
    /// Click runs after the box has already toggled, so if both boxes are now checked the other one
    /// is cleared. At most one box stays selected, and unchecking the only checked box leaves none
    /// selected.
    /// </summary>
    private void FirstCheckBox_Click(object sender, EventArgs e)
    {
        if (firstCheckBox.Checked && secondCheckBox.Checked)
        {
            secondCheckBox.Checked = false;
        }
        UpdateSelectionColors();
    }
    private void SecondCheckBox_Click(object sender, EventArgs e)
    {
        if (firstCheckBox.Checked && secondCheckBox.Checked)
        {
            firstCheckBox.Checked = false;
        }
        UpdateSelectionColors();
    }
    /// <summary>
    /// The checked record's group box is tinted so the chosen target is visible; the unchecked one
    /// goes transparent.
    /// </summary>
    private void UpdateSelectionColors()
    {
        if (firstCheckBox.Checked)
        {
            firstGroupBox.BackColor = Color.FromKnownColor(KnownColor.DarkSlateBlue);
        }
        else
        {
            firstGroupBox.BackColor = Color.Transparent;
        }
        if (secondCheckBox.Checked)
        {
            secondGroupBox.BackColor = Color.FromKnownColor(KnownColor.DarkSlateBlue);
        }
        else
        {
            secondGroupBox.BackColor = Color.Transparent;
        }
    }
    /// <summary>
    /// The checked side becomes the target and the other side the source. With neither box checked,
    /// the target stays empty and only a message is shown.
    /// </summary>
    private void MergeButton_Click(object sender, EventArgs e)
    {
        try
        {
            string targetSerialNumber = string.Empty;
            string sourceSerialNumber = string.Empty;
            if (firstCheckBox.Checked)
            {
                targetSerialNumber = firstSerialNumber;
                sourceSerialNumber = secondSerialNumber;
            }
            else if (secondCheckBox.Checked)
            {
                targetSerialNumber = secondSerialNumber;
                sourceSerialNumber = firstSerialNumber;
            }
            if (string.IsNullOrWhiteSpace(targetSerialNumber))
            {
                MessageBox.Show(StringResources.gwx(1031637114));
            }
            else
            {
                // Both records are fetched again here so the status check and merge use current
                // stored values.
                weight_informationEntity modelByNo = weight_informationBLL.Instance.GetModelByNo(targetSerialNumber);
                weight_informationEntity model = weight_informationBLL.Instance.GetModelByNo(sourceSerialNumber);
                if (modelByNo == null || model == null)
                {
                    MessageBox.Show(StringResources.gwx(1031637081));
                }
                else
                {
                    // Both records must equal the same status value; if either differs, the merge
                    // is refused.
                    if (!(modelByNo.data_status == StringResources.gwx(1031713630)) || !(model.data_status == StringResources.gwx(1031713630)))
                    {
                        MessageBox.Show(StringResources.gwx(1031637060));
                    }
                    else if (MessageBox.Show(StringResources.gwx(1031637011) + modelByNo.serial_number + StringResources.gwx(1031637240) + modelByNo.car_number + StringResources.gwx(1031637227), StringResources.gwx(1031637196), MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // Runs only after the user confirms; the confirm text names the target's
                        // serial and car numbers.
                        MergeRecords(modelByNo, model);
                        MessageBox.Show(StringResources.gwx(1031637181));
                        // OK is set only here, so the caller sees OK just after a finished merge.
                        base.DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from the lookups or from MergeRecords is logged and shown, and the
            // dialog stays open. A write completed before the failure is not undone.
            LogHelper.Error(StringResources.gwx(1031637152) + ex.ToString());
            MessageBox.Show(StringResources.gwx(1031713104) + ex.Message);
        }
    }
    /// <summary>
    /// Keeps the higher gross weight as gross and the lower one as tare. Example: target 30 and
    /// source 12 leaves gross 30, tare 12, net 18. Target 12 and source 30 moves 12 into tare,
    /// takes 30 from the source, and gives the same net 18. If either gross is null, the comparison
    /// is false and the else branch runs.
    /// </summary>
    private void MergeRecords(weight_informationEntity target, weight_informationEntity source)
    {
        decimal? gross_weight = target.gross_weight;
        decimal? gross_weight2 = source.gross_weight;
        if (gross_weight >= gross_weight2)
        {
            target.tare_pound_number = source.gross_pound_number;
            target.tare_weighman = source.gross_weighman;
            target.tare_weight = source.gross_weight;
            target.tare_weight_time = source.gross_weight_time;
        }
        else
        {
            target.tare_pound_number = target.gross_pound_number;
            target.tare_weighman = target.gross_weighman;
            target.tare_weight = target.gross_weight;
            target.tare_weight_time = target.gross_weight_time;
            target.gross_pound_number = source.gross_pound_number;
            target.gross_weighman = source.gross_weighman;
            target.gross_weight = source.gross_weight;
            target.gross_weight_time = source.gross_weight_time;
        }
        // Lifted decimal subtraction makes net null when either weight is null.
        target.net_weight = target.gross_weight - target.tare_weight;
        DateTime result;
        // An unparsable or missing time is replaced with the current time, so the merged record
        // always gets two times.
        if (!DateTime.TryParse(target.first_weighing_time, out result))
        {
            result = DateTime.Now;
        }
        DateTime result2;
        if (!DateTime.TryParse(source.first_weighing_time, out result2))
        {
            result2 = DateTime.Now;
        }
        // Swaps the times so first_weighing_time is the earlier one, whichever record it came
        // from.
        if (result > result2)
        {
            DateTime earlier = result2;
            result2 = result;
            result = earlier;
        }
        target.first_weighing_time = result.ToString(StringResources.gwx(1031703269));
        target.second_weighing_time = result2.ToString(StringResources.gwx(1031703269));
        // The target is saved first, then the source gets a different status value; the source row
        // is updated, not removed.
        target.data_status = StringResources.gwx(1031716297);
        weight_informationBLL.Instance.UpdateWeightInfo(target);
        weight_informationBLL.Instance.UpdateWeightStatus(source.serial_number, StringResources.gwx(1031727209));
        // Pictures are copied last. CopyPictures catches its own errors, so a copy failure does
        // not undo or report against the saved merge.
        CopyPictures(target, source);
    }
    /// <summary>
    /// The folder path joins PicturePath with the first 4, 6 and 8 characters of the source serial
    /// number. A serial number shorter than 8 characters makes Substring throw, and that is only
    /// logged.
    /// </summary>
    private void CopyPictures(weight_informationEntity target, weight_informationEntity source)
    {
        try
        {
            string pictureDir = options.PicturePath + source.serial_number.Substring(0, 4) + StringResources.gwx(1031712368) + source.serial_number.Substring(0, 6) + StringResources.gwx(1031712368) + source.serial_number.Substring(0, 8) + StringResources.gwx(1031712368);
            // Only the top folder is searched, for names that start with the source serial number
            // followed by a fixed pattern.
            foreach (string item in FileHelper.GetFiles(options.PicturePath + source.serial_number.Substring(0, 4) + StringResources.gwx(1031712368) + source.serial_number.Substring(0, 6) + StringResources.gwx(1031712368) + source.serial_number.Substring(0, 8) + StringResources.gwx(1031712368), source.serial_number + StringResources.gwx(1031749371), SearchOption.TopDirectoryOnly))
            {
                // Replace swaps every occurrence of the source serial for the target serial plus a
                // suffix. The copy lands in the source's folder, not in a folder built from the
                // target.
                string newFileName = Path.GetFileName(item).Replace(source.serial_number, target.serial_number + StringResources.gwx(1031637143));
                string destFileName = pictureDir + newFileName;
                // File.Copy does not overwrite, so an existing name throws. The catch then ends
                // the loop, and later files are not copied.
                File.Copy(item, destFileName);
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031637134) + ex.ToString());
        }
    }
    /// <summary>
    /// If either record is missing, a message is shown and the labels keep their designer text. The
    /// form stays open, but merging will fail the same lookup.
    /// </summary>
    private void MergeWeighingForm_Load(object sender, EventArgs e)
    {
        try
        {
            weight_informationEntity modelByNo = weight_informationBLL.Instance.GetModelByNo(firstSerialNumber);
            weight_informationEntity modelByNo2 = weight_informationBLL.Instance.GetModelByNo(secondSerialNumber);
            if (modelByNo == null || modelByNo2 == null)
            {
                MessageBox.Show(StringResources.gwx(1031637081));
                return;
            }
            this.firstSerialNumberLabel.Text = StringResources.gwx(1031640937) + modelByNo.serial_number;
            this.secondSerialNumberLabel.Text = StringResources.gwx(1031640937) + modelByNo2.serial_number;
            this.firstCarNumberLabel.Text = StringResources.gwx(1031583282) + modelByNo.car_number;
            this.secondCarNumberLabel.Text = StringResources.gwx(1031583282) + modelByNo2.car_number;
            // A null weight formats as an empty string in string.Format.
            this.firstGrossWeightLabel.Text = string.Format(StringResources.gwx(1031640934), modelByNo.gross_weight);
            this.secondGrossWeightLabel.Text = string.Format(StringResources.gwx(1031640934), modelByNo2.gross_weight);
            this.firstTareWeightLabel.Text = string.Format(StringResources.gwx(1031640911), modelByNo.tare_weight);
            this.secondTareWeightLabel.Text = string.Format(StringResources.gwx(1031640911), modelByNo2.tare_weight);
            this.firstNetWeightLabel.Text = string.Format(StringResources.gwx(1031640884), modelByNo.net_weight);
            this.secondNetWeightLabel.Text = string.Format(StringResources.gwx(1031640884), modelByNo2.net_weight);
            // Status is passed through MultiLanguage.Translate for display only; the stored value
            // is what MergeButton_Click compares.
            this.firstStatusLabel.Text = StringResources.gwx(1031640861) + MultiLanguage.Translate(modelByNo.data_status, string.Empty);
            this.secondStatusLabel.Text = StringResources.gwx(1031640861) + MultiLanguage.Translate(modelByNo2.data_status, string.Empty);
            this.firstWeighingTimeLabel.Text = StringResources.gwx(1031640844) + modelByNo.weighing_time;
            this.secondWeighingTimeLabel.Text = StringResources.gwx(1031640844) + modelByNo2.weighing_time;
            // A null result leaves the picture box empty.
            this.firstPictureBox.Image = LoadPicture(modelByNo);
            this.secondPictureBox.Image = LoadPicture(modelByNo2);
        }
        catch (Exception ex)
        {
            LogHelper.Error(StringResources.gwx(1031641087) + ex.ToString());
            MessageBox.Show(StringResources.gwx(1031766608) + ex.Message);
        }
    }
    /// <summary>
    /// Takes the first file in the record's folder that matches the name pattern and whose path
    /// lacks a marker string, and passes its path to StaticClass.Base64ToImage. Returns null when
    /// no file matches. Substring throws for serial numbers shorter than 8 characters, which Load
    /// catches.
    /// </summary>
    private Image LoadPicture(weight_informationEntity record)
    {
        string picturePath = FileHelper.GetFiles(options.PicturePath + record.serial_number.Substring(0, 4) + StringResources.gwx(1031712368) + record.serial_number.Substring(0, 6) + StringResources.gwx(1031712368) + record.serial_number.Substring(0, 8) + StringResources.gwx(1031712368), record.serial_number + StringResources.gwx(1031703982), SearchOption.TopDirectoryOnly).FirstOrDefault((string file) => !file.Contains(StringResources.gwx(1031703971)));
        if (!string.IsNullOrEmpty(picturePath))
        {
            return StaticClass.Base64ToImage(picturePath);
        }
        return null;
    }
    /// <summary>
    /// Closes with Cancel and changes no data.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.Cancel;
        Close();
    }
    /// <summary>
    /// Disposes the designer container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the layout, with two group boxes that mirror each other. It wires both check box
    /// Click handlers, the merge and cancel buttons, and the Load handler, so all of them are bound
    /// before the form is shown.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MergeWeighingForm));
        tipLabel = new Label();
        firstGroupBox = new GroupBox();
        firstCheckBox = new CheckBox();
        firstPictureBox = new PictureBox();
        firstPictureLabel = new Label();
        firstWeighingTimeLabel = new Label();
        firstStatusLabel = new Label();
        firstNetWeightLabel = new Label();
        firstTareWeightLabel = new Label();
        firstGrossWeightLabel = new Label();
        firstCarNumberLabel = new Label();
        firstSerialNumberLabel = new Label();
        secondGroupBox = new GroupBox();
        secondCheckBox = new CheckBox();
        secondPictureBox = new PictureBox();
        secondPictureLabel = new Label();
        secondWeighingTimeLabel = new Label();
        secondStatusLabel = new Label();
        secondNetWeightLabel = new Label();
        secondTareWeightLabel = new Label();
        secondGrossWeightLabel = new Label();
        secondCarNumberLabel = new Label();
        secondSerialNumberLabel = new Label();
        mergeButton = new Button();
        cancelButton = new Button();
        firstGroupBox.SuspendLayout();
        ((ISupportInitialize)firstPictureBox).BeginInit();
        secondGroupBox.SuspendLayout();
        ((ISupportInitialize)secondPictureBox).BeginInit();
        SuspendLayout();
        tipLabel.AutoSize = true;
        tipLabel.BackColor = Color.Transparent;
        tipLabel.Font = new Font(StringResources.gwx(1031706560), 11f, FontStyle.Regular, GraphicsUnit.Point, 134);
        tipLabel.ForeColor = Color.White;
        tipLabel.Location = new Point(12, 18);
        tipLabel.Name = StringResources.gwx(1031708921);
        tipLabel.Size = new Size(517, 15);
        tipLabel.TabIndex = 19;
        tipLabel.Text = StringResources.gwx(1031641010);
        firstGroupBox.BackColor = Color.FromArgb(0, 9, 42);
        firstGroupBox.Controls.Add(firstCheckBox);
        firstGroupBox.Controls.Add(firstPictureBox);
        firstGroupBox.Controls.Add(firstPictureLabel);
        firstGroupBox.Controls.Add(firstWeighingTimeLabel);
        firstGroupBox.Controls.Add(firstStatusLabel);
        firstGroupBox.Controls.Add(firstNetWeightLabel);
        firstGroupBox.Controls.Add(firstTareWeightLabel);
        firstGroupBox.Controls.Add(firstGrossWeightLabel);
        firstGroupBox.Controls.Add(firstCarNumberLabel);
        firstGroupBox.Controls.Add(firstSerialNumberLabel);
        firstGroupBox.ForeColor = Color.Transparent;
        firstGroupBox.Location = new Point(19, 56);
        firstGroupBox.Name = StringResources.gwx(1031640687);
        firstGroupBox.Size = new Size(751, 155);
        firstGroupBox.TabIndex = 21;
        firstGroupBox.TabStop = false;
        firstGroupBox.Text = StringResources.gwx(1031640671);
        firstCheckBox.AutoSize = true;
        firstCheckBox.Font = new Font(StringResources.gwx(1031706560), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
        firstCheckBox.ForeColor = Color.White;
        firstCheckBox.Location = new Point(18, 0);
        firstCheckBox.Name = StringResources.gwx(1031640638);
        firstCheckBox.Size = new Size(96, 18);
        firstCheckBox.TabIndex = 11;
        firstCheckBox.Text = StringResources.gwx(1031640612);
        firstCheckBox.UseVisualStyleBackColor = true;
        firstCheckBox.Click += FirstCheckBox_Click;
        firstPictureBox.Location = new Point(463, 53);
        firstPictureBox.Name = StringResources.gwx(1031640599);
        firstPictureBox.Size = new Size(259, 80);
        firstPictureBox.TabIndex = 10;
        firstPictureBox.TabStop = false;
        firstPictureLabel.AutoSize = true;
        firstPictureLabel.ForeColor = Color.White;
        firstPictureLabel.Location = new Point(461, 31);
        firstPictureLabel.Name = StringResources.gwx(1031708899);
        firstPictureLabel.Size = new Size(65, 12);
        firstPictureLabel.TabIndex = 9;
        firstPictureLabel.Text = StringResources.gwx(1031640827);
        firstWeighingTimeLabel.AutoSize = true;
        firstWeighingTimeLabel.ForeColor = Color.White;
        firstWeighingTimeLabel.Location = new Point(13, 126);
        firstWeighingTimeLabel.Name = StringResources.gwx(1031640810);
        firstWeighingTimeLabel.Size = new Size(65, 12);
        firstWeighingTimeLabel.TabIndex = 8;
        firstWeighingTimeLabel.Text = StringResources.gwx(1031640844);
        firstStatusLabel.AutoSize = true;
        firstStatusLabel.ForeColor = Color.White;
        firstStatusLabel.Location = new Point(217, 92);
        firstStatusLabel.Name = StringResources.gwx(1031640787);
        firstStatusLabel.Size = new Size(53, 12);
        firstStatusLabel.TabIndex = 7;
        firstStatusLabel.Text = StringResources.gwx(1031640861);
        firstNetWeightLabel.AutoSize = true;
        firstNetWeightLabel.ForeColor = Color.White;
        firstNetWeightLabel.Location = new Point(13, 92);
        firstNetWeightLabel.Name = StringResources.gwx(1031640771);
        firstNetWeightLabel.Size = new Size(53, 12);
        firstNetWeightLabel.TabIndex = 6;
        firstNetWeightLabel.Text = StringResources.gwx(1031640766);
        firstTareWeightLabel.AutoSize = true;
        firstTareWeightLabel.ForeColor = Color.White;
        firstTareWeightLabel.Location = new Point(217, 61);
        firstTareWeightLabel.Name = StringResources.gwx(1031640737);
        firstTareWeightLabel.Size = new Size(53, 12);
        firstTareWeightLabel.TabIndex = 5;
        firstTareWeightLabel.Text = StringResources.gwx(1031640735);
        firstGrossWeightLabel.AutoSize = true;
        firstGrossWeightLabel.ForeColor = Color.White;
        firstGrossWeightLabel.Location = new Point(13, 61);
        firstGrossWeightLabel.Name = StringResources.gwx(1031640718);
        firstGrossWeightLabel.Size = new Size(53, 12);
        firstGrossWeightLabel.TabIndex = 4;
        firstGrossWeightLabel.Text = StringResources.gwx(1031640447);
        firstCarNumberLabel.AutoSize = true;
        firstCarNumberLabel.ForeColor = Color.White;
        firstCarNumberLabel.Location = new Point(217, 33);
        firstCarNumberLabel.Name = StringResources.gwx(1031640430);
        firstCarNumberLabel.Size = new Size(53, 12);
        firstCarNumberLabel.TabIndex = 3;
        firstCarNumberLabel.Text = StringResources.gwx(1031583282);
        firstSerialNumberLabel.AutoSize = true;
        firstSerialNumberLabel.ForeColor = Color.White;
        firstSerialNumberLabel.Location = new Point(13, 33);
        firstSerialNumberLabel.Name = StringResources.gwx(1031640403);
        firstSerialNumberLabel.Size = new Size(53, 12);
        firstSerialNumberLabel.TabIndex = 2;
        firstSerialNumberLabel.Text = StringResources.gwx(1031640937);
        secondGroupBox.BackColor = Color.FromArgb(0, 9, 42);
        secondGroupBox.Controls.Add(secondCheckBox);
        secondGroupBox.Controls.Add(secondPictureBox);
        secondGroupBox.Controls.Add(secondPictureLabel);
        secondGroupBox.Controls.Add(secondWeighingTimeLabel);
        secondGroupBox.Controls.Add(secondStatusLabel);
        secondGroupBox.Controls.Add(secondNetWeightLabel);
        secondGroupBox.Controls.Add(secondTareWeightLabel);
        secondGroupBox.Controls.Add(secondGrossWeightLabel);
        secondGroupBox.Controls.Add(secondCarNumberLabel);
        secondGroupBox.Controls.Add(secondSerialNumberLabel);
        secondGroupBox.ForeColor = Color.Transparent;
        secondGroupBox.Location = new Point(19, 245);
        secondGroupBox.Name = StringResources.gwx(1031640390);
        secondGroupBox.Size = new Size(751, 155);
        secondGroupBox.TabIndex = 22;
        secondGroupBox.TabStop = false;
        secondGroupBox.Text = StringResources.gwx(1031640671);
        secondCheckBox.AutoSize = true;
        secondCheckBox.Font = new Font(StringResources.gwx(1031706560), 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
        secondCheckBox.ForeColor = Color.White;
        secondCheckBox.Location = new Point(14, 0);
        secondCheckBox.Name = StringResources.gwx(1031640374);
        secondCheckBox.Size = new Size(96, 18);
        secondCheckBox.TabIndex = 33;
        secondCheckBox.Text = StringResources.gwx(1031640612);
        secondCheckBox.UseVisualStyleBackColor = true;
        secondCheckBox.Click += SecondCheckBox_Click;
        secondPictureBox.Location = new Point(471, 61);
        secondPictureBox.Name = StringResources.gwx(1031640348);
        secondPictureBox.Size = new Size(259, 72);
        secondPictureBox.TabIndex = 32;
        secondPictureBox.TabStop = false;
        secondPictureLabel.AutoSize = true;
        secondPictureLabel.ForeColor = Color.White;
        secondPictureLabel.Location = new Point(469, 30);
        secondPictureLabel.Name = StringResources.gwx(1031708771);
        secondPictureLabel.Size = new Size(65, 12);
        secondPictureLabel.TabIndex = 31;
        secondPictureLabel.Text = StringResources.gwx(1031640827);
        secondWeighingTimeLabel.AutoSize = true;
        secondWeighingTimeLabel.ForeColor = Color.White;
        secondWeighingTimeLabel.Location = new Point(21, 126);
        secondWeighingTimeLabel.Name = StringResources.gwx(1031640320);
        secondWeighingTimeLabel.Size = new Size(65, 12);
        secondWeighingTimeLabel.TabIndex = 30;
        secondWeighingTimeLabel.Text = StringResources.gwx(1031640844);
        secondStatusLabel.AutoSize = true;
        secondStatusLabel.ForeColor = Color.White;
        secondStatusLabel.Location = new Point(225, 92);
        secondStatusLabel.Name = StringResources.gwx(1031640553);
        secondStatusLabel.Size = new Size(53, 12);
        secondStatusLabel.TabIndex = 29;
        secondStatusLabel.Text = StringResources.gwx(1031640861);
        secondNetWeightLabel.AutoSize = true;
        secondNetWeightLabel.ForeColor = Color.White;
        secondNetWeightLabel.Location = new Point(21, 92);
        secondNetWeightLabel.Name = StringResources.gwx(1031640537);
        secondNetWeightLabel.Size = new Size(53, 12);
        secondNetWeightLabel.TabIndex = 28;
        secondNetWeightLabel.Text = StringResources.gwx(1031640766);
        secondTareWeightLabel.AutoSize = true;
        secondTareWeightLabel.ForeColor = Color.White;
        secondTareWeightLabel.Location = new Point(225, 61);
        secondTareWeightLabel.Name = StringResources.gwx(1031640532);
        secondTareWeightLabel.Size = new Size(53, 12);
        secondTareWeightLabel.TabIndex = 27;
        secondTareWeightLabel.Text = StringResources.gwx(1031640735);
        secondGrossWeightLabel.AutoSize = true;
        secondGrossWeightLabel.ForeColor = Color.White;
        secondGrossWeightLabel.Location = new Point(21, 61);
        secondGrossWeightLabel.Name = StringResources.gwx(1031640514);
        secondGrossWeightLabel.Size = new Size(53, 12);
        secondGrossWeightLabel.TabIndex = 26;
        secondGrossWeightLabel.Text = StringResources.gwx(1031640447);
        secondCarNumberLabel.AutoSize = true;
        secondCarNumberLabel.ForeColor = Color.White;
        secondCarNumberLabel.Location = new Point(225, 33);
        secondCarNumberLabel.Name = StringResources.gwx(1031640499);
        secondCarNumberLabel.Size = new Size(53, 12);
        secondCarNumberLabel.TabIndex = 25;
        secondCarNumberLabel.Text = StringResources.gwx(1031583282);
        secondSerialNumberLabel.AutoSize = true;
        secondSerialNumberLabel.ForeColor = Color.White;
        secondSerialNumberLabel.Location = new Point(21, 33);
        secondSerialNumberLabel.Name = StringResources.gwx(1031640484);
        secondSerialNumberLabel.Size = new Size(53, 12);
        secondSerialNumberLabel.TabIndex = 24;
        secondSerialNumberLabel.Text = StringResources.gwx(1031640937);
        mergeButton.Location = new Point(580, 435);
        mergeButton.Name = StringResources.gwx(1031640459);
        mergeButton.Size = new Size(75, 28);
        mergeButton.TabIndex = 23;
        mergeButton.Text = StringResources.gwx(1031637196);
        mergeButton.UseVisualStyleBackColor = true;
        mergeButton.Click += MergeButton_Click;
        cancelButton.Location = new Point(695, 435);
        cancelButton.Name = StringResources.gwx(1031730487);
        cancelButton.Size = new Size(75, 29);
        cancelButton.TabIndex = 24;
        cancelButton.Text = StringResources.gwx(1031714099);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelButton_Click;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(0, 9, 40);
        base.ClientSize = new Size(800, 486);
        base.Controls.Add(cancelButton);
        base.Controls.Add(mergeButton);
        base.Controls.Add(secondGroupBox);
        base.Controls.Add(firstGroupBox);
        base.Controls.Add(tipLabel);
        base.Icon = (Icon)componentResourceManager.GetObject(StringResources.gwx(1031702691));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringResources.gwx(1031640186);
        base.StartPosition = FormStartPosition.CenterParent;
        Text = StringResources.gwx(1031717033);
        base.Load += MergeWeighingForm_Load;
        firstGroupBox.ResumeLayout(false);
        firstGroupBox.PerformLayout();
        ((ISupportInitialize)firstPictureBox).EndInit();
        secondGroupBox.ResumeLayout(false);
        secondGroupBox.PerformLayout();
        ((ISupportInitialize)secondPictureBox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
