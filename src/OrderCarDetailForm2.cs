using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

/// <summary>
/// The vehicle-of-an-order editor that OrderCarDetailForm opens: one OrderCarDetail row (through
/// OrderCarDetailBLL, as the list form reads and imports them) in a property grid. Mode 0 adds a
/// vehicle to the order whose serial InitialSerial gives (made as the import makes one: serial,
/// creation time and user); mode 1 edits the row RecordId gives.
/// </summary>
public sealed class OrderCarDetailForm2 : PropertyGridEditForm
{
    private OrderCarDetailEntity orderCar = new OrderCarDetailEntity();
    private string serialNumber = string.Empty;
    private int recordId;
    private int mode;

    public OrderCarDetailForm2()
    {
        Size = new System.Drawing.Size(420, 480);
        Load += (sender, e) => LoadRecord();
    }

    /// <summary>The serial number of the order a new vehicle belongs to.</summary>
    public void InitialSerial(string serial)
    {
        serialNumber = serial;
    }

    /// <summary>0 adds a vehicle, 1 edits the row of RecordId.</summary>
    public void Mode(int value)
    {
        mode = value;
    }

    /// <summary>The Id of the row to edit.</summary>
    public void RecordId(int id)
    {
        recordId = id;
    }

    private void LoadRecord()
    {
        if (mode == 1)
        {
            orderCar = OrderCarDetailBLL.Instance.Get(m => m.Id == recordId) ?? new OrderCarDetailEntity();
        }
        else
        {
            orderCar = new OrderCarDetailEntity();
            orderCar.Create();
            orderCar.SerialNumber = serialNumber;
            orderCar.Active = false;
            orderCar.CreateTime = DateTime.Now.ToString("yyyy-MM-dd");
            orderCar.CreateUser = UserLoginManager.UserName;
        }
        RecordGrid.SelectedObject = orderCar;
    }

    protected override void SaveRecord()
    {
        OrderCarDetailBLL.Instance.Save(orderCar, mode == 1 ? recordId : null);
    }
}
