/*
 * Two handlers that configure and open a port through the device controller: the ninth serial port
 * and the gate port.
 */
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : Form {
    private void ApplyFirstCommand() {
        deviceController.ConfigureAndOpenPort(deviceController.NinthSerialPort);
    }
    private void ApplySecondCommand() {
        deviceController.ConfigureAndOpenPort(deviceController.GatePort);
    }
}
