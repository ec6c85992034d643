using System;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.Controls;
using SydaDor.Plugin;
using Weighing.UserControls;

namespace Weighing
{
    /// <summary>
    /// The layout of the kiosk's message pages, as the Comm_* pages lay theirs out: header, step
    /// picture, the prompt and weight panel, a message in the middle, a confirm button, home/back
    /// buttons and footer. A page fills the message and says where confirm, home and back lead.
    /// </summary>
    public abstract class KioskMessagePage : BaseForm
    {
        protected readonly HeaderControl header = new HeaderControl();
        protected readonly StepControl step = new StepControl();
        protected readonly WeightViewer viewer = new WeightViewer();
        protected readonly Label lblMessage = new Label();
        protected readonly Button btnConfirm = new Button();
        protected readonly PrevHomeControl prevHome = new PrevHomeControl();
        protected readonly FooterControl footer = new FooterControl();

        protected KioskMessagePage()
        {
            SuspendLayout();
            header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            header.Location = new Point(0, 0);
            header.Size = new Size(1280, 100);
            step.Location = new Point(20, 120);
            step.Size = new Size(220, 780);
            viewer.Location = new Point(260, 120);
            viewer.Size = new Size(1000, 190);
            lblMessage.Location = new Point(260, 330);
            lblMessage.Size = new Size(1000, 400);
            lblMessage.Font = new Font(DefaultFont.FontFamily, 28F);
            lblMessage.ForeColor = Color.White;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            btnConfirm.Location = new Point(610, 760);
            btnConfirm.Size = new Size(300, 90);
            btnConfirm.Font = new Font(DefaultFont.FontFamily, 28F);
            btnConfirm.ForeColor = Color.White;
            btnConfirm.BackColor = Color.FromArgb(50, 79, 162);
            btnConfirm.FlatStyle = FlatStyle.Flat;
            btnConfirm.Text = "确认";
            btnConfirm.Click += (s, e) => OnConfirm();
            prevHome.BackColor = Color.FromArgb(0, 9, 40);
            prevHome.Location = new Point(20, 920);
            prevHome.Size = new Size(220, 60);
            footer.BackColor = Color.FromArgb(5, 31, 76);
            footer.Location = new Point(0, 999);
            footer.Size = new Size(1280, 25);
            BackColor = Color.FromArgb(0, 9, 40);
            ClientSize = new Size(1280, 1024);
            FormBorderStyle = FormBorderStyle.None;
            Controls.AddRange(new Control[] { lblMessage, btnConfirm, prevHome, viewer, footer, step, header });
            ResumeLayout(false);
        }

        protected override void InitForm()
        {
            base.InitForm();
            BackColor = Color.FromArgb(0, 9, 40);
            viewer.ShowMessage(ClientData.WeightMessage);
            prevHome.HomeClick += (s, e) => App.OpenForm(this, CommonHelper.GetHomeForm(), true);
            prevHome.PrevClick += (s, e) => OnPrev();
        }

        protected abstract void OnConfirm();

        protected virtual void OnPrev()
        {
            App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }
    }

    /// <summary>Second weighing, step 2: the vehicle is picked by its plate (Comm_CarNumber).</summary>
    public class Second_Step2 : KioskMessagePage
    {
        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Properties.Resources.Step4;
            lblMessage.Text = "请输入车牌号";
        }

        protected override void OnConfirm()
        {
            App.OpenForm(this, new Comm_CarNumber(), true);
        }

        protected override void OnPrev()
        {
            App.OpenForm(this, new Comm_Choice(), true);
        }
    }

    /// <summary>Second weighing, step 3: what the plate's records say (ClientData.WeighingResult); confirm goes on to weigh.</summary>
    public class Second_Step3 : KioskMessagePage
    {
        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Properties.Resources.Step4;
            lblMessage.Text = ClientData.WeighingResult;
        }

        protected override void OnConfirm()
        {
            App.OpenForm(this, new Second_Step4(), true);
        }

        protected override void OnPrev()
        {
            App.OpenForm(this, new Comm_CarNumber(), true);
        }
    }

    /// <summary>Second weighing, last step: the weighing is done and the slip printed; confirm returns to the start page.</summary>
    public class Second_Step7 : KioskMessagePage
    {
        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Properties.Resources.step6;
            prevHome.DisplayPrev = false;
            lblMessage.Text = "称重完成";
        }

        protected override void OnConfirm()
        {
            App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }
    }

    /// <summary>First weighing, the end: the record's plate, serial number and weight; confirm returns to the start page.</summary>
    public class First_UserInfo4 : KioskMessagePage
    {
        protected override void InitForm()
        {
            base.InitForm();
            step.SetStepImage = Properties.Resources.step6;
            prevHome.DisplayPrev = false;
            var info = ClientData.WeightInfo;
            if (info != null)
            {
                lblMessage.Text = string.Format(Weighing.Comm.Extensions.JoinStr(), info.car_number, info.serial_number, info.gross_weight);
                viewer.Value = info.gross_weight.ToString();
            }
        }

        protected override void OnConfirm()
        {
            App.OpenForm(this, CommonHelper.GetHomeForm(), true);
        }
    }

    /// <summary>
    /// 补称: asks whether the record just printed (ClientData.WeightInfo) is to be weighed again; OK
    /// answers yes (DialogResult.OK), the other button no.
    /// </summary>
    public class SupplementWeighForm : Form
    {
        public SupplementWeighForm()
        {
            Text = Weighing.Comm.Extensions.JoinStr();
            ClientSize = new Size(480, 220);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            var label = new Label
            {
                Location = new Point(20, 20),
                Size = new Size(440, 100),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Weighing.Comm.Extensions.JoinStr(ClientData.WeightInfo?.serial_number)
            };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(120, 150), Size = new Size(100, 40) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(260, 150), Size = new Size(100, 40) };
            Controls.AddRange(new Control[] { label, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    /// <summary>Shows one picture file (the certificate on the start page), fitted to the window.</summary>
    public class ImageForm : Form
    {
        public ImageForm(string file)
        {
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            var picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            using (var image = Image.FromFile(file))
            {
                picture.Image = new Bitmap(image);
            }
            Controls.Add(picture);
        }
    }
}
