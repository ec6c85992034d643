/*
 * A user control that shows one picture in a 220 by 780 area, replaceable through SetStepImage.
 */
using System.Drawing;
using System.Windows.Forms;
using SydaDor.Entity;
using SydaDor.BLL;
using SydaDor.Common;

namespace Weighing.UserControls
{
    public partial class StepControl : UserControl
    {
        public StepControl()
        {
            InitializeComponent();
        }

        public Image SetStepImage { set { picStep.Image = value; } }

    }
}
