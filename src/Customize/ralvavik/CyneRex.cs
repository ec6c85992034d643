/*
 * Adds a timeout highlight to the weighing grid, plus a small form to set it up. CyneRex is one
 * shared instance that holds two options: a timeout in minutes and an ARGB colour. FormSetting
 * reads both from that instance on load and writes the edited values back on Save. It then calls
 * SaveDBOptions and shows one of two messages, depending on whether the result is above zero.
 * MarkWeightData walks the grid rows and paints a row bold in that colour when it is a recent,
 * completed weighing whose matched exit record is older than the timeout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Weighing;
using Weighing.Entity;
using Weighing.BLL;

namespace Customize.ralvavik
{
    public class FormSetting : Form
    {
        /// <summary>
        /// Edits go onto this shared instance before saving, so MarkWeightData sees them even when
        /// SaveDBOptions returns zero or less.
        /// </summary>
        private readonly CyneRex _customizer = CyneRex.Instance;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void onLoad(object sender, EventArgs e)
        {
            _txtWeightTimeout.Text = _customizer.WeightTimeout.ToString();
            _btnTimeoutForeColor.BackColor = Color.FromArgb(_customizer.TimeoutForeColor);
        }

        private void onClick_Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void onClick_Save(object sender, EventArgs e)
        {
            _customizer.WeightTimeout = _txtWeightTimeout.Text.ToInt32();
            // The colour button's BackColor is where the chosen colour is kept; onClick_Color
            // changes it, and this line stores it as an ARGB integer.
            _customizer.TimeoutForeColor = _btnTimeoutForeColor.BackColor.ToArgb();

            if (_customizer.SaveDBOptions() > 0)
                MessageBox.Show(ay.va(521890713));
            else
                MessageBox.Show(ay.va(521890666));
        }

        private void onClick_Color(object sender, EventArgs e)
        {
            // The sender is the clicked button. Its BackColor is both the dialog's starting colour
            // and the place the pick is stored; cancelling the dialog leaves it unchanged.
            var c = sender as Control;
            using (var dlg = new ColorDialog())
            {
                dlg.Color = c.BackColor;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    c.BackColor = dlg.Color;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this._layout = new TableLayoutPanel();
            this._btnOK = new Button();
            this._btnCancel = new Button();
            this._lblTimeoutForeColor = new Label();
            this._btnTimeoutForeColor = new Button();
            this._lblWeightTimeout = new Label();
            this._txtWeightTimeout = new TextBox();

            this._layout.SuspendLayout();
            this.SuspendLayout();

            this._layout.ColumnCount = 2;
            this._layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this._layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this._layout.Controls.Add(this._btnOK, 0, 4);
            this._layout.Controls.Add(this._btnCancel, 1, 4);
            this._layout.Controls.Add(this._lblTimeoutForeColor, 0, 1);
            this._layout.Controls.Add(this._btnTimeoutForeColor, 1, 1);
            this._layout.Controls.Add(this._lblWeightTimeout, 0, 0);
            this._layout.Controls.Add(this._txtWeightTimeout, 1, 0);
            this._layout.Dock = DockStyle.Fill;
            this._layout.Location = new Point(10, 10);
            this._layout.Name = ay.va(521823349);
            this._layout.RowCount = 5;
            this._layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this._layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this._layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this._layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this._layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this._layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f)); ;
            this._layout.Size = new Size(394, 251);
            this._layout.TabIndex = 0;

            this._btnOK.Anchor = AnchorStyles.None;
            this._btnOK.Location = new Point(48, 185);
            this._btnOK.Name = ay.va(521891132);
            this._btnOK.Size = new Size(100, 40);
            this._btnOK.TabIndex = 0;
            this._btnOK.Text = ay.va(521890871);
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new EventHandler(this.onClick_Save);

            this._btnCancel.Anchor = AnchorStyles.None;
            this._btnCancel.Location = new Point(245, 185);
            this._btnCancel.Name = ay.va(521918391);
            this._btnCancel.Size = new Size(100, 40);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = ay.va(521885197);
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new EventHandler(this.onClick_Cancel);

            this._lblTimeoutForeColor.Anchor = AnchorStyles.Right;
            this._lblTimeoutForeColor.AutoSize = true;
            this._lblTimeoutForeColor.Location = new Point(73, 50);
            this._lblTimeoutForeColor.Name = ay.va(521804641);
            this._lblTimeoutForeColor.Size = new Size(121, 20);
            this._lblTimeoutForeColor.TabIndex = 3;
            this._lblTimeoutForeColor.Text = ay.va(521804683);

            this._btnTimeoutForeColor.Anchor = AnchorStyles.Left;
            this._btnTimeoutForeColor.FlatStyle = FlatStyle.Flat;
            this._btnTimeoutForeColor.Location = new Point(200, 43);
            this._btnTimeoutForeColor.Name = ay.va(521804722);
            this._btnTimeoutForeColor.Size = new Size(100, 34);
            this._btnTimeoutForeColor.TabIndex = 4;
            this._btnTimeoutForeColor.UseVisualStyleBackColor = true;
            this._btnTimeoutForeColor.Click += new EventHandler(this.onClick_Color);

            this._lblWeightTimeout.Anchor = AnchorStyles.Right;
            this._lblWeightTimeout.AutoSize = true;
            this._lblWeightTimeout.Location = new Point(53, 10);
            this._lblWeightTimeout.Name = ay.va(521804754);
            this._lblWeightTimeout.Size = new Size(141, 20);
            this._lblWeightTimeout.TabIndex = 5;
            this._lblWeightTimeout.Text = ay.va(521804793);

            this._txtWeightTimeout.Anchor = AnchorStyles.Left;
            this._txtWeightTimeout.Location = new Point(200, 7);
            this._txtWeightTimeout.Name = ay.va(521804772);
            this._txtWeightTimeout.Size = new Size(100, 25);
            this._txtWeightTimeout.TabIndex = 6;
            this._txtWeightTimeout.TextAlign = HorizontalAlignment.Center;

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(414, 271);
            this.Controls.Add(this._layout);
            this.Font = new System.Drawing.Font(ay.va(521879345), 10F);
            this.Name = ay.va(521869609);
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ay.va(521866967);

            this.Load += new EventHandler(this.onLoad);
            this._layout.ResumeLayout(false);
            this._layout.PerformLayout();
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private TableLayoutPanel _layout;
        private Button _btnOK;
        private Button _btnCancel;
        private Label _lblTimeoutForeColor;
        private Button _btnTimeoutForeColor;
        private Label _lblWeightTimeout;
        private TextBox _txtWeightTimeout;
    }


    [CustomizeKey("DF99B1AE-F377-4716-82DD-5D826476BC64", "ralvavik")]
    public class CyneRex : CustomizerBase
    {
        /// <summary>
        /// The private constructor and the static Instance field keep a single object, which
        /// FormSetting shares.
        /// </summary>
        private CyneRex() { }

        public static readonly CyneRex Instance = new CyneRex();

        /// <summary>
        /// Defaults to 10 minutes, which are counted from the exit time in MarkWeightData.
        /// </summary>
        private int _weightTimeout = 10;
        private int _timeoutForeColor = Color.Magenta.ToArgb();

        [Option("DzZnjWeightTimeout")]
        public int WeightTimeout
        {
            get => _weightTimeout;
            set => _weightTimeout = value;
        }

        [Option("DzZnjWeightTimeoutForeColor")]
        public int TimeoutForeColor
        {
            get => _timeoutForeColor;
            set => _timeoutForeColor = value;
        }

        /// <summary>
        /// 客户自定义的数据标记方法
        /// </summary>
        /// <param name="dgv">要显示磅单数据的控件</param>
        public override void MarkWeightData(DataGridView dgv, bool isMainPage)
        {
            try
            {
                // A timeout of zero or less turns marking off entirely.
                if (WeightTimeout < 1)
                    return;

                if (!dgv.Columns.Contains(ay.va(521926932)))
                    return;

                var successText = MultiLanguage.Instance.Trans(ay.va(521925193), null);
                // If the status column is missing, every row is treated as complete.
                var canCheckDataType = dgv.Columns.Contains(ay.va(521907636));
                var now = DateTime.Now;
                var threshold = now.AddHours(-12).ToString(ay.va(521886395));
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    var time = row.Cells[ay.va(521926932)].Value?.ToString();
                    // Rows whose time text sorts at or before the point twelve hours ago are
                    // skipped, and a null cell compares lower than any string, so it is skipped
                    // too. This works only while the cell text uses the same format as the
                    // threshold, so that text order matches time order.
                    if (string.Compare(time, threshold) <= 0)
                        continue;

                    var isWeighingComplete = true;
                    if (canCheckDataType)
                        isWeighingComplete = row.Cells[ay.va(521907636)]?.Value?.ToString() == successText;

                    if (!isWeighingComplete)
                        continue;

                    var weight = weight_informationBLL.Instance.GetModelByNo(time);
                    // A null record also fails here. The stored status is compared with the
                    // untranslated text, while the grid check above uses the translated one.
                    if (weight?.data_status != ay.va(521925193))
                        continue;

                    var carno = weight.car_number;
                    var weitime = weight.weighing_time.ToDateTime();
                    var exitRec = EntranceGuardInfoBLL.Instance.MatchExitRecord(carno, weitime);
                    if (exitRec == null)
                        continue;

                    // If out_time does not parse, exitTime stays DateTime.MinValue, so the timeout
                    // counts as passed and the row is marked.
                    DateTime.TryParse(exitRec.out_time, out var exitTime);
                    // Example: with a timeout of 10 and an exit at 09:00, the row is left alone at
                    // 09:10 and marked at 09:11.
                    if (now <= exitTime.AddMinutes(WeightTimeout))
                        continue;

                    row.DefaultCellStyle.ForeColor = Color.FromArgb(TimeoutForeColor);
                    row.DefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; rows styled before the failure keep
                // their style.
                ErrorLog(ay.va(521804811) + ex.Message);
            }
        }
    }
}
