/*
 * Shows one weighing record as a fixed-layout ticket over a background image, and lets the caller
 * react when an edit icon is clicked. The constructor builds every control at a fixed position,
 * and the Load event then calls InitData. InitData reads the shared static ClientData (the current
 * WeightInfo plus the IsFirst, IsAuto and IsShow flags) and the option flags in opt to decide what
 * text each label gets. Clicks on the eight edit icons are forwarded through PicClick, and the
 * PicVisible and DisplayWeight setters decide which icons can be clicked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SydaDor.BLL;
using SydaDor.Common;
using SydaDor.Entity;
using Weighing.Properties;

namespace Weighing.UserControls; 

public class PrintControl : UserControl
{
    private IContainer components;
    /// <summary>
    /// All three QR pictures get the same Resources.QRCode image in SetupQRCode, and nothing in
    /// this class changes their image or visibility after setup.
    /// </summary>
    private PictureBox picQRCode;
    private PictureBox picQRCode2;
    private PictureBox picQRCode1;
    /// <summary>
    /// Coloured once in InitControl and filled with the record's serial_number by InitData.
    /// </summary>
    private Label lblCode;
    private Label lblCarNumber;
    private Label lblConsignee;
    private Label lblVariety;
    private Label lblConsigner;
    private Label lblSpecification;
    private Label lblRemark;
    private Label lblWeight;
    private Label lblSign;
    /// <summary>
    /// First weighing column: these four labels are filled only from a parseable gross_weight_time.
    /// </summary>
    private Label lblWeightDate1;
    private Label lblWeightTime1;
    private Label lblWeightName1;
    private Label lblWeightType1;
    /// <summary>
    /// Second weighing column: these four labels are filled only from a parseable tare_weight_time.
    /// </summary>
    private Label lblWeightDate2;
    private Label lblWeightTime2;
    private Label lblWeightName2;
    private Label lblWeightType2;
    private Label lblWeightFee;
    private Label lblPayType;
    private Label lblPayOrderNo;
    private Label lblPrintDate;
    private Label lblStationName;
    /// <summary>
    /// Eight edit icons, each placed beside the label it relates to. Their handlers all forward to
    /// PicClick.
    /// </summary>
    private PictureBox picCarNumber;
    private PictureBox picVariety;
    private PictureBox picSpecification;
    private PictureBox picRemark;
    private PictureBox picConsignee;
    private PictureBox picConsigner;
    private PictureBox picWeight;
    private PictureBox picSign;
    /// <summary>
    /// These get either a number with a unit or Strings.WeightHidden, depending on
    /// ClientData.IsShow.
    /// </summary>
    private Label lblGrossWeight;
    private Label lblTareWeight;
    private Label lblNetWeight;

    /// <summary>
    /// All eight edit icons raise this one event with the clicked PictureBox as sender, so a
    /// handler tells fields apart by sender.
    /// </summary>
    public event ClickHandle PicClick;

    /// <summary>
    /// Holds the object OptionsHelper.Options returned when this control was constructed. InitData
    /// reads ShowPaymentAmount, SecondPayPrint and PaymentEnabled from it on every call.
    /// </summary>
    private SydaDor.BLL.SysOptions opt = SydaDor.BLL.OptionsHelper.Options;

    /// <summary>
    /// Write-only; toggles all eight edit icons together. DisplayWeight toggles only the weight
    /// icon, so the later of the two setters wins for picWeight.
    /// </summary>
    public bool PicVisible
    {
        set
        {
            picCarNumber.Visible = value;
            picVariety.Visible = value;
            picSpecification.Visible = value;
            picRemark.Visible = value;
            picConsignee.Visible = value;
            picConsigner.Visible = value;
            picWeight.Visible = value;
            picSign.Visible = value;
        }
    }
    /// <summary>
    /// Write-only, like PicVisible. It lets a caller show or hide just the weight-entry icon.
    /// </summary>
    public bool DisplayWeight
    {
        set
        {
            picWeight.Visible = value;
        }
    }

    public PrintControl()
    {
        // Must run before InitControl, because lblCode is only created here and would still be
        // null otherwise.
        InitializeComponent();
        InitControl();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitControl()
    {
        lblCode.ForeColor = ColorTranslator.FromHtml(Strings.CodeColor);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData()
    {
        // With no current record nothing is reset, so labels keep text from the last call.
        if (ClientData.WeightInfo != null)
        {
            // Record fields are copied into the labels as they are, with no formatting or
            // trimming.
            this.lblCarNumber.Text = ClientData.WeightInfo.car_number;
            this.lblVariety.Text = ClientData.WeightInfo.variety;
            this.lblSpecification.Text = ClientData.WeightInfo.specification;
            this.lblRemark.Text = ClientData.WeightInfo.remarks;
            this.lblConsignee.Text = ClientData.WeightInfo.consignee;
            this.lblConsigner.Text = ClientData.WeightInfo.consigner;
            // The entered weight is shown only on a first, non-automatic weighing; otherwise
            // lblWeight keeps whatever text it already had.
            if (ClientData.IsFirst && !ClientData.IsAuto)
            {
                // The value is shown as a bare ToString() with no unit, unlike the gross, tare and
                // net labels below.
                this.lblWeight.Text = ClientData.WeightInfo.InputWeight.ToString();
            }
            this.lblSign.Text = ClientData.WeightInfo.memo10;
            this.lblCode.Text = ClientData.WeightInfo.serial_number;
            // update_time is shown exactly as stored. Only the two weighing timestamps are
            // reparsed and reformatted.
            this.lblPrintDate.Text = ClientData.WeightInfo.update_time;
            this.lblStationName.Text = ClientData.WeightInfo.stationname;

            DateTime dt1;
            // Both the empty check and TryParse must pass; an unparseable time leaves the four
            // first-weighing labels untouched rather than throwing.
            if (!ClientData.WeightInfo.gross_weight_time.IsEmpty() && DateTime.TryParse(ClientData.WeightInfo.gross_weight_time, out dt1))
            {
                // One parsed value feeds two labels, split by the DateFormat and TimeFormat
                // strings.
                this.lblWeightDate1.Text = dt1.ToString(Strings.DateFormat);
                this.lblWeightTime1.Text = dt1.ToString(Strings.TimeFormat);
                // Both weighing columns show the record's current station name, not a station
                // stored per weighing.
                this.lblWeightName1.Text = ClientData.WeightInfo.stationname;
                this.lblWeightType1.Text = ClientData.WeightInfo.weighing_type;
            }
            DateTime dt2;
            // Same rule for the tare time: on failure the second-weighing labels keep their
            // previous text.
            if (!ClientData.WeightInfo.tare_weight_time.IsEmpty() && DateTime.TryParse(ClientData.WeightInfo.tare_weight_time, out dt2))
            {
                this.lblWeightDate2.Text = dt2.ToString(Strings.DateFormat);
                this.lblWeightTime2.Text = dt2.ToString(Strings.TimeFormat);
                this.lblWeightName2.Text = ClientData.WeightInfo.stationname;
                this.lblWeightType2.Text = ClientData.WeightInfo.weighing_type;
            }
            // When IsShow is false, weights and fee are replaced by placeholder text; only the fee
            // can be restored below.
            if (ClientData.IsShow)
            {
                // Example: weighing_charges of 12.5 gives "12.5" followed by Strings.FeeUnit. The
                // number's text comes from ToString() in the current culture.
                this.lblWeightFee.Text = ClientData.WeightInfo.weighing_charges.ToString() + Strings.FeeUnit;
                // Gross and tare add their memo8 and memo9 text after the unit. Net gets no
                // suffix.
                this.lblGrossWeight.Text = ClientData.WeightInfo.gross_weight.ToString() + Strings.WeightUnit + ClientData.WeightInfo.memo8;
                this.lblTareWeight.Text = ClientData.WeightInfo.tare_weight.ToString() + Strings.WeightUnit + ClientData.WeightInfo.memo9;
                this.lblNetWeight.Text = ClientData.WeightInfo.net_weight.ToString() + Strings.WeightUnit;
            }
            else
            {
                this.lblWeightFee.Text = Strings.FeeHidden;
                this.lblGrossWeight.Text = Strings.WeightHidden;
                this.lblTareWeight.Text = Strings.WeightHidden;
                this.lblNetWeight.Text = Strings.WeightHidden;
                // This is the only flag that can bring back a real value while IsShow is false,
                // and it applies to the fee alone.
                if (opt.ShowPaymentAmount)
                {
                    // With SecondPayPrint on, the fee appears only once net_weight is set, so a
                    // first weighing prints no fee. With it off, the fee always shows when
                    // ShowPaymentAmount is set.
                    if (!opt.SecondPayPrint || ClientData.WeightInfo.net_weight != null)
                    {
                        this.lblWeightFee.Text = ClientData.WeightInfo.weighing_charges.ToString() + Strings.FeeUnit;
                    }
                }
            }
            // 关闭收费
            if (!opt.PaymentEnabled)
            {
                // This check comes after both IsShow branches, so when payment is off it blanks
                // any fee text set above.
                this.lblWeightFee.Text = string.Empty;
            }
            // Pay type and order number are written whenever a record exists, whatever IsShow or
            // the payment flags say.
            this.lblPayType.Text = ClientData.WeightInfo.memo11;
            this.lblPayOrderNo.Text = ClientData.WeightInfo.memo12;
        }
    }

    /// <summary>
    /// With no subscriber a message box is shown instead of silently ignoring the click. The seven
    /// handlers below follow the same rule.
    /// </summary>
    private void picCarNumber_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            // The original sender is passed on so the handler can tell which icon was clicked. A
            // new EventArgs replaces e.
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    /// <summary>
    /// Attached to picVariety in InitializeComponent.
    /// </summary>
    private void picCargo_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    /// <summary>
    /// Attached to picSpecification in InitializeComponent.
    /// </summary>
    private void picSpec_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    private void picRemark_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    /// <summary>
    /// Attached to picConsignee in InitializeComponent.
    /// </summary>
    private void picSend_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    /// <summary>
    /// Attached to picConsigner in InitializeComponent.
    /// </summary>
    private void picReceipt_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    private void picWeight_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    private void picSign_Click(object sender, EventArgs e)
    {
        if (PicClick != null)
        {
            PicClick.Invoke(sender, new EventArgs());
        }
        else
        {
            MessageBox.Show(Strings.PicClickMissing);
        }
    }

    /// <summary>
    /// Data is read on Load, so a control created before ClientData.WeightInfo is set shows it once
    /// loaded; call InitData again to refresh later.
    /// </summary>
    private void PrintControl_Load(object sender, EventArgs e)
    {
        InitData();
    }

    protected override void Dispose(bool disposing)
    {
        // The component container is disposed only on an explicit Dispose (disposing is true) and
        // only when it exists. The base call below always runs.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Every label uses 20 px text and a fixed height of 23, so long values are cut off at the
    /// given width. Charset 134 is passed to the font.
    /// </summary>
    private static void SetupLabel(Label label, string name, int x, int y, int width)
    {
        // Transparent so the ticket's background image shows behind the text.
        label.BackColor = Color.Transparent;
        label.Font = new Font(Strings.FontName, 20F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        label.Location = new Point(x, y);
        label.Name = name;
        label.Size = new Size(width, 23);
        // Every label gets the same TabIndex of 2, so tab order among them falls back to the order
        // they were added to Controls.
        label.TabIndex = 2;
    }

    /// <summary>
    /// Only picQRCode starts visible; the other two are created hidden at 75x75.
    /// </summary>
    private static void SetupQRCode(PictureBox picture, string name, int x, int y, bool visible)
    {
        // All three QR boxes share this one resource image. Only the location and the visibility
        // argument differ between them.
        picture.Image = Resources.QRCode;
        picture.Location = new Point(x, y);
        picture.Margin = new Padding(0);
        picture.Name = name;
        picture.Size = new Size(75, 75);
        picture.TabIndex = 1;
        picture.TabStop = false;
        picture.Visible = visible;
    }

    /// <summary>
    /// Each icon is 40x40 and wired to its click handler here, so the handler is attached once per
    /// icon.
    /// </summary>
    private static void SetupEditIcon(PictureBox picture, string name, int x, int y, EventHandler onClick)
    {
        picture.Image = Resources.Edit;
        picture.Location = new Point(x, y);
        picture.Margin = new Padding(0);
        picture.Name = name;
        picture.Size = new Size(40, 40);
        picture.TabIndex = 3;
        picture.TabStop = false;
        // The handler is added with +=, so each call to SetupEditIcon on the same icon would add
        // one more subscription.
        picture.Click += onClick;
    }

    /// <summary>
    /// PictureBoxes are placed in BeginInit/EndInit and layout is suspended so that properties are
    /// applied as one batch before the first layout.
    /// </summary>
    private void InitializeComponent()
    {
        this.picQRCode = new PictureBox();
        this.picQRCode2 = new PictureBox();
        this.picQRCode1 = new PictureBox();
        this.lblCode = new Label();
        this.lblCarNumber = new Label();
        this.lblConsignee = new Label();
        this.lblVariety = new Label();
        this.lblConsigner = new Label();
        this.lblSpecification = new Label();
        this.lblRemark = new Label();
        this.lblWeight = new Label();
        this.lblSign = new Label();
        this.lblWeightDate1 = new Label();
        this.lblWeightTime1 = new Label();
        this.lblWeightName1 = new Label();
        this.lblWeightType1 = new Label();
        this.lblWeightDate2 = new Label();
        this.lblWeightTime2 = new Label();
        this.lblWeightName2 = new Label();
        this.lblWeightType2 = new Label();
        this.lblWeightFee = new Label();
        this.lblPayType = new Label();
        this.lblPayOrderNo = new Label();
        this.lblPrintDate = new Label();
        this.lblStationName = new Label();
        this.picCarNumber = new PictureBox();
        this.picVariety = new PictureBox();
        this.picSpecification = new PictureBox();
        this.picRemark = new PictureBox();
        this.picConsignee = new PictureBox();
        this.picConsigner = new PictureBox();
        this.picWeight = new PictureBox();
        this.picSign = new PictureBox();
        this.lblGrossWeight = new Label();
        this.lblTareWeight = new Label();
        this.lblNetWeight = new Label();
        PictureBox[] pictures =
        {
            this.picQRCode, this.picQRCode2, this.picQRCode1,
            this.picCarNumber, this.picVariety, this.picSpecification, this.picRemark,
            this.picConsignee, this.picConsigner, this.picWeight, this.picSign
        };
        foreach (PictureBox picture in pictures)
        {
            ((ISupportInitialize)picture).BeginInit();
        }
        this.SuspendLayout();

        SetupQRCode(this.picQRCode, "picQRCode", 882, 22, true);
        SetupQRCode(this.picQRCode2, "picQRCode2", 608, 403, false);
        SetupQRCode(this.picQRCode1, "picQRCode1", 275, 403, false);

        SetupLabel(this.lblCode, "lblCode", 472, 50, 167);
        SetupLabel(this.lblCarNumber, "lblCarNumber", 166, 151, 114);
        SetupLabel(this.lblConsignee, "lblConsignee", 501, 150, 155);
        SetupLabel(this.lblVariety, "lblVariety", 166, 191, 157);
        SetupLabel(this.lblConsigner, "lblConsigner", 501, 191, 155);
        SetupLabel(this.lblSpecification, "lblSpecification", 166, 234, 156);
        SetupLabel(this.lblRemark, "lblRemark", 166, 274, 157);
        SetupLabel(this.lblWeight, "lblWeight", 501, 234, 155);
        SetupLabel(this.lblSign, "lblSign", 501, 274, 108);
        SetupLabel(this.lblWeightDate1, "lblWeightDate1", 120, 363, 135);
        SetupLabel(this.lblWeightTime1, "lblWeightTime1", 120, 395, 135);
        SetupLabel(this.lblWeightName1, "lblWeightName1", 120, 432, 135);
        SetupLabel(this.lblWeightType1, "lblWeightType1", 120, 466, 135);
        SetupLabel(this.lblWeightDate2, "lblWeightDate2", 457, 363, 135);
        SetupLabel(this.lblWeightTime2, "lblWeightTime2", 457, 395, 135);
        SetupLabel(this.lblWeightName2, "lblWeightName2", 457, 432, 135);
        SetupLabel(this.lblWeightType2, "lblWeightType2", 457, 465, 135);
        SetupLabel(this.lblWeightFee, "lblWeightFee", 798, 150, 57);
        SetupLabel(this.lblPayType, "lblPayType", 818, 190, 140);
        SetupLabel(this.lblPayOrderNo, "lblPayOrderNo", 722, 266, 266);
        SetupLabel(this.lblPrintDate, "lblPrintDate", 132, 105, 229);
        SetupLabel(this.lblStationName, "lblStationName", 471, 104, 220);

        SetupEditIcon(this.picCarNumber, "picCarNumber", 325, 140, this.picCarNumber_Click);
        SetupEditIcon(this.picVariety, "picVariety", 325, 182, this.picCargo_Click);
        SetupEditIcon(this.picSpecification, "picSpecification", 325, 224, this.picSpec_Click);
        SetupEditIcon(this.picRemark, "picRemark", 325, 266, this.picRemark_Click);
        SetupEditIcon(this.picConsignee, "picConsignee", 659, 140, this.picSend_Click);
        SetupEditIcon(this.picConsigner, "picConsigner", 659, 182, this.picReceipt_Click);
        SetupEditIcon(this.picWeight, "picWeight", 659, 224, this.picWeight_Click);
        SetupEditIcon(this.picSign, "picSign", 659, 266, this.picSign_Click);

        SetupLabel(this.lblGrossWeight, "lblGrossWeight", 771, 363, 217);
        SetupLabel(this.lblTareWeight, "lblTareWeight", 771, 395, 217);
        SetupLabel(this.lblNetWeight, "lblNetWeight", 771, 432, 217);

        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = Resources.PrintBackground;
        this.Controls.Add(this.picSign);
        this.Controls.Add(this.picWeight);
        this.Controls.Add(this.picConsigner);
        this.Controls.Add(this.picConsignee);
        this.Controls.Add(this.picRemark);
        this.Controls.Add(this.picSpecification);
        this.Controls.Add(this.picVariety);
        this.Controls.Add(this.picCarNumber);
        this.Controls.Add(this.lblConsigner);
        this.Controls.Add(this.lblWeightType1);
        this.Controls.Add(this.lblWeightName1);
        this.Controls.Add(this.lblWeightTime1);
        this.Controls.Add(this.lblWeightType2);
        this.Controls.Add(this.lblWeightName2);
        this.Controls.Add(this.lblWeightTime2);
        this.Controls.Add(this.lblWeightDate2);
        this.Controls.Add(this.lblWeightDate1);
        this.Controls.Add(this.lblRemark);
        this.Controls.Add(this.lblSign);
        this.Controls.Add(this.lblNetWeight);
        this.Controls.Add(this.lblTareWeight);
        this.Controls.Add(this.lblGrossWeight);
        this.Controls.Add(this.lblWeight);
        this.Controls.Add(this.lblSpecification);
        this.Controls.Add(this.lblVariety);
        this.Controls.Add(this.lblPayOrderNo);
        this.Controls.Add(this.lblPayType);
        this.Controls.Add(this.lblWeightFee);
        this.Controls.Add(this.lblConsignee);
        this.Controls.Add(this.lblCarNumber);
        this.Controls.Add(this.lblPrintDate);
        this.Controls.Add(this.lblStationName);
        this.Controls.Add(this.lblCode);
        this.Controls.Add(this.picQRCode1);
        this.Controls.Add(this.picQRCode2);
        this.Controls.Add(this.picQRCode);
        this.Name = "PrintControl";
        this.Size = new Size(1000, 533);
        this.Load += new EventHandler(this.PrintControl_Load);
        foreach (PictureBox picture in pictures)
        {
            ((ISupportInitialize)picture).EndInit();
        }
        this.ResumeLayout(false);
    }
}
