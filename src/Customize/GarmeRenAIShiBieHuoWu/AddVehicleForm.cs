using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.GarmeRenAIShiBieHuoWu
{
    /// <summary>
    /// Adds one vehicle (plate and customer) to the vehicle presets of VehicleDataManagementForm,
    /// saved as its import saves a row; closes with OK once saved. The rows already there are
    /// passed in, so a plate and customer pair is not added twice.
    /// </summary>
    public class AddVehicleForm : Form
    {
        private readonly List<PresetInfoEntity> existing;
        private readonly PresetInfoBLL presetInfoBLL = new PresetInfoBLL(Weighing.PresetType.单据基础数据);
        private readonly TextBox txtVehicleNumber;
        private readonly TextBox txtCustomer;

        public AddVehicleForm(List<PresetInfoEntity> existing)
        {
            this.existing = existing ?? new List<PresetInfoEntity>();
            Text = "添加数据";
            Width = 300;
            Height = 200;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            txtVehicleNumber = new TextBox { Left = 100, Top = 20, Width = 150 };
            txtCustomer = new TextBox { Left = 100, Top = 60, Width = 150 };
            var lblVehicleNumber = new Label { Left = 20, Top = 25, Text = "车牌号:" };
            var lblCustomer = new Label { Left = 20, Top = 65, Text = "客户:" };
            var btnOK = new Button { Text = "保存", Left = 60, Width = 80, Top = 110 };
            var btnCancel = new Button { Text = "取消", Left = 150, Width = 80, Top = 110, DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.AddRange(new Control[] { txtVehicleNumber, txtCustomer, lblVehicleNumber, lblCustomer, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string vehicleNumber = txtVehicleNumber.Text.Trim().ToUpper();
            string customer = txtCustomer.Text.Trim();
            if (string.IsNullOrWhiteSpace(vehicleNumber) || string.IsNullOrWhiteSpace(customer))
            {
                MessageBox.Show("车牌号和客户名称不能为空！");
                return;
            }
            if (existing.Any(x => x.Field1 == vehicleNumber && x.Field2 == customer))
            {
                MessageBox.Show("该车牌号和客户名称组合已存在，请检查输入！");
                return;
            }
            var model = new PresetInfoEntity
            {
                PresetType = (int)Weighing.PresetType.单据基础数据,
                Field1 = vehicleNumber,
                Field2 = customer,
                Field11 = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss")
            };
            if (presetInfoBLL.Insert(model) > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("数据添加失败！");
            }
        }
    }

    /// <summary>
    /// One row of the vehicle grid: the plate (Field1) and customer (Field2) of a preset.
    /// </summary>
    public class DgvVehicleDataItem
    {
        public string VehicleNumber { get; set; }

        public string Customer { get; set; }
    }
}
