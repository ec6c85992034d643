/*
 * Looks up the order for a car number and fills the weighing form's order controls with what it
 * finds. It also holds small classes that pair a field or two with the method that acts on them,
 * and drives camera alarm outputs. BridgeContext reads an order-car detail row for CarNo, then the
 * matching order row, and writes values into controls found directly in contentPanel2.
 * ChannelContext keeps DataRow groups per channel and passes each to the form's port,
 * device-connection or socket setup methods. It also supplies grid scroll, row prepaint and
 * repaint handlers. ApplyFlagsAsync picks the two capture cameras tied to a given permission
 * dictionary and finds which of their alarm outputs is set for a target name. It then pulses that
 * output and marks the result key true when the SDK reports success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    #region 订单信息
    private sealed partial class BridgeContext
    {
        /// <summary>
        /// Car number used as the lookup key; it passes through SqlEscape before it is put into
        /// query text.
        /// </summary>
        public string CarNo;

        public WeighingMainForm Form;

        /// <summary>
        /// 按车号读取订单并填充界面控件
        /// </summary>
        internal void FillOrderControls()
        {
            // The query comes from a resource template with two placeholders, false and the
            // escaped car number. MySql uses its own template and also doubles backslashes,
            // because MySql treats a backslash inside a string literal as an escape character.
            string sql = string.Format(StringResources.Get(1031787091), false, SqlEscape(CarNo));
            if (DatabaseHelper.DbType == DatabaseType.MySql)
            {
                sql = string.Format(StringResources.Get(1031787015), false, SqlEscape(CarNo).Replace("\\", "\\\\"));
            }
            DataTable table = OrderCarDetailBLL.Instance.GetDataTable(sql);
            // With no detail row for this car nothing is filled, and the controls keep their
            // current values.
            if (table.Rows.Count <= 0)
            {
                return;
            }

            // Only the first returned row is used. Both values go through ToString, so a DBNull
            // column gives an empty string.
            string orderNo = table.Rows[0][StringResources.Get(1031778123)].ToString();
            string relatedValue = table.Rows[0][StringResources.Get(1031787191)].ToString();
            // Find with searchAllChildren false only looks at direct children of contentPanel2. If
            // the order control is missing, the method stops here, so the related control and the
            // order query are skipped.
            Control[] orderControls = Form.contentPanel2.Controls.Find(StringResources.Get(1031787163), false);
            if (orderControls.Length == 0)
            {
                return;
            }

            Form.SetControlProperty(orderControls[0], StringResources.Get(1031705348), orderNo);
            Control[] relatedControls = Form.contentPanel2.Controls.Find(StringResources.Get(1031674349), false);
            if (relatedControls.Length != 0)
            {
                Form.SetControlProperty(relatedControls[0], StringResources.Get(1031705348), relatedValue);
            }

            // The order number read above is placed between a resource prefix and suffix to build
            // the order query. MySql uses a different prefix and suffix.
            sql = string.Concat(StringResources.Get(1031787136), orderNo, StringResources.Get(1031786825));
            if (DatabaseHelper.DbType == DatabaseType.MySql)
            {
                sql = string.Concat(StringResources.Get(1031786811), orderNo, StringResources.Get(1031701449));
            }
            table = order_infoBLL.Instance.GetDataTable(sql);
            // An order number with no order row leaves only the order and related controls filled.
            if (table.Rows.Count < 1)
            {
                return;
            }

            // The amounts go through BaseTypeExt.ToDecimal. The mode column goes through
            // Convert.ToInt32, which throws on DBNull or non-numeric text, so that column must
            // hold a number.
            DataRow row = table.Rows[0];
            decimal firstAmount = BaseTypeExt.ToDecimal(row[StringResources.Get(1031786759)]);
            decimal secondAmount = BaseTypeExt.ToDecimal(row[StringResources.Get(1031786988)]);
            decimal thirdAmount = BaseTypeExt.ToDecimal(row[StringResources.Get(1031786963)]);
            int mode = Convert.ToInt32(row[StringResources.Get(1031713592)]);
            string firstText = row[StringResources.Get(1031786938)].ToString();
            string secondText = row[StringResources.Get(1031786921)].ToString();
            string thirdText = row[StringResources.Get(1031674577)].ToString();
            string fourthText = row[StringResources.Get(1031786916)].ToString();

            // A mode of 1 checks firstModeRadio. Any other value, for example 0 or 2, checks
            // modeTwoRadio.
            if (mode == 1)
            {
                Form.SetControlProperty(Form.firstModeRadio, StringResources.Get(1031705197), StringResources.Get(1031679405));
            }
            else
            {
                Form.SetControlProperty(Form.modeTwoRadio, StringResources.Get(1031705197), StringResources.Get(1031679405));
            }

            // Each key is a substring matched against ComboBox names. Keys with a dedicated branch
            // below take a value read above, and every other key is read from the order row as a
            // column name.
            string[] keys = new string[]
            {
                StringResources.Get(1031730631),
                StringResources.Get(1031727533),
                StringResources.Get(1031720504),
                StringResources.Get(1031787290),
                StringResources.Get(1031786938),
                StringResources.Get(1031786921),
                StringResources.Get(1031674577),
                StringResources.Get(1031786899),
                StringResources.Get(1031727365),
                StringResources.Get(1031727387),
                StringResources.Get(1031705069)
            };

            // Only ComboBoxes are filled. For each one the first key in array order that its name
            // contains is used, and the break then stops the search, so key order decides which
            // value a control gets when its name contains more than one key.
            foreach (Control control in Form.contentPanel2.Controls)
            {
                if (!(control is ComboBox))
                {
                    continue;
                }
                foreach (string key in keys)
                {
                    if (!control.Name.Contains(key))
                    {
                        continue;
                    }

                    // The branches map a matched key to one of the amounts or texts read earlier.
                    // The final else indexes the row by the key itself, which throws
                    // ArgumentException if the order table has no column with that name.
                    string value;
                    if (key == StringResources.Get(1031786938))
                    {
                        value = secondAmount.ToString();
                    }
                    else if (key == StringResources.Get(1031786921))
                    {
                        value = firstAmount.ToString();
                    }
                    else if (key == StringResources.Get(1031674577))
                    {
                        value = thirdAmount.ToString();
                    }
                    else if (key == StringResources.Get(1031786899))
                    {
                        value = firstText;
                    }
                    else if (key == StringResources.Get(1031727365))
                    {
                        value = secondText;
                    }
                    else if (key == StringResources.Get(1031727387))
                    {
                        value = thirdText;
                    }
                    else if (key == StringResources.Get(1031705069))
                    {
                        value = fourthText;
                    }
                    else
                    {
                        value = row[key].ToString();
                    }

                    // An empty value is not written, so the ComboBox keeps its existing text. The
                    // break still runs, so no later key is tried for that control.
                    if (!Weighing.Comm.Extensions.IsEmpty(value))
                    {
                        Form.SetControlProperty(control, StringResources.Get(1031705348), value);
                    }
                    break;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Holds one target control. SetControlText takes a single string, so it fits where an
    /// Action&lt;string&gt; is expected and writes that string to the control's Text.
    /// </summary>
    private sealed class ControlTextSetter
    {
        public Control TargetControl;

        internal void SetControlText(string text)
        {
            TargetControl.Text = text;
        }
    }

    private sealed class CarNumberHolder
    {
        public string Content;
    }

    /// <summary>
    /// Pairs a camera preview window with a saved window state. RestoreWindowState applies the
    /// stored State to the window, and CloseWindow closes it.
    /// </summary>
    private sealed class WindowController
    {
        public CameraPreviewForm Window;
        public FormWindowState State;

        internal void CloseWindow()
        {
            Window.Close();
        }

        internal void RestoreWindowState()
        {
            Window.WindowState = State;
        }
    }

    /// <summary>
    /// Group8Rows to Group15Rows each feed the device channel with the same number. ExtraRowsA and
    /// ExtraRowsB go to ConfigureConnections, while ExtraRowsC and ExtraRowsD go to
    /// ApplySocketConfig.
    /// </summary>
    private sealed class ChannelContext
    {
        public WeighingMainForm Form;
        public DataRow[] Group8Rows;
        public DataRow[] Group9Rows;
        public DataRow[] Group10Rows;
        public DataRow[] Group11Rows;
        public DataRow[] Group12Rows;
        public DataRow[] Group13Rows;
        public DataRow[] Group14Rows;
        public DataRow[] Group15Rows;
        public DataRow[] ExtraRowsA;
        public DataRow[] ExtraRowsB;
        public DataRow[] ExtraRowsC;
        public DataRow[] ExtraRowsD;

        /// <summary>
        /// Each Update...Display method hands one form port to ConfigureAndOpenPort and does
        /// nothing else.
        /// </summary>
        internal void UpdateKpzDisplay()
        {
            Form.ConfigureAndOpenPort(Form.Port1);
        }

        internal void UpdateKqaDisplay()
        {
            Form.ConfigureAndOpenPort(Form.Port2);
        }

        internal void UpdateKqbDisplay()
        {
            Form.ConfigureAndOpenPort(Form.BarcodePort);
        }

        internal void UpdateKqcDisplay()
        {
            Form.ConfigureAndOpenPort(Form.FourthSerialPort);
        }

        internal void UpdateKqfDisplay()
        {
            Form.ConfigureAndOpenPort(Form.CardPort);
        }

        internal void UpdateKqkDisplay()
        {
            Form.ConfigureAndOpenPort(Form.CardReaderPort);
        }

        internal void UpdateKqlDisplay()
        {
            Form.ConfigureAndOpenPort(Form.BarrierPort);
        }

        internal void UpdateKqmDisplay()
        {
            Form.ConfigureAndOpenPort(Form.EighthSerialPort);
        }

        internal void UpdateKqnDisplay()
        {
            Form.ConfigureAndOpenPort(Form.NinthSerialPort);
        }

        internal void UpdateKqoDisplay()
        {
            Form.ConfigureAndOpenPort(Form.GatePort);
        }

        internal void UpdateKqdDisplay()
        {
            Form.ConfigureAndOpenPort(Form.RelayPort);
        }

        /// <summary>
        /// Element n of cameraUserIds, channelSlots, deviceHandles, deviceIndexes, channelActive
        /// and GlobalChannelIds is passed by ref, so ConnectDeviceRow writes straight into those
        /// arrays. Each channel also passes its own Current field by ref, plus its number, so the
        /// arrays need at least 16 elements.
        /// </summary>
        internal void ApplyChannel8()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[8], ref Form.channelSlots[8], ref Form.deviceHandles[8], ref Form.deviceIndexes[8], ref Form.channelActive[8], ref GlobalChannelIds[8], Group8Rows, ref Form.CurrentOperator, 8);
        }

        internal void ApplyChannel9()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[9], ref Form.channelSlots[9], ref Form.deviceHandles[9], ref Form.deviceIndexes[9], ref Form.channelActive[9], ref GlobalChannelIds[9], Group9Rows, ref Form.CurrentGoods, 9);
        }

        internal void ApplyChannel10()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[10], ref Form.channelSlots[10], ref Form.deviceHandles[10], ref Form.deviceIndexes[10], ref Form.channelActive[10], ref GlobalChannelIds[10], Group10Rows, ref Form.CurrentVehicle, 10);
        }

        internal void ApplyChannel11()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[11], ref Form.channelSlots[11], ref Form.deviceHandles[11], ref Form.deviceIndexes[11], ref Form.channelActive[11], ref GlobalChannelIds[11], Group11Rows, ref Form.CurrentDriver, 11);
        }

        internal void ApplyChannel12()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[12], ref Form.channelSlots[12], ref Form.deviceHandles[12], ref Form.deviceIndexes[12], ref Form.channelActive[12], ref GlobalChannelIds[12], Group12Rows, ref Form.CurrentCustomer, 12);
        }

        internal void ApplyChannel13()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[13], ref Form.channelSlots[13], ref Form.deviceHandles[13], ref Form.deviceIndexes[13], ref Form.channelActive[13], ref GlobalChannelIds[13], Group13Rows, ref Form.CurrentTicket, 13);
        }

        internal void ApplyChannel14()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[14], ref Form.channelSlots[14], ref Form.deviceHandles[14], ref Form.deviceIndexes[14], ref Form.channelActive[14], ref GlobalChannelIds[14], Group14Rows, ref Form.CurrentRecord, 14);
        }

        internal void ApplyChannel15()
        {
            Form.ConnectDeviceRow(ref Form.cameraUserIds[15], ref Form.channelSlots[15], ref Form.deviceHandles[15], ref Form.deviceIndexes[15], ref Form.channelActive[15], ref GlobalChannelIds[15], Group15Rows, ref Form.CurrentNote, 15);
        }

        internal void ApplyExtraRowsA()
        {
            Form.ConfigureConnections(ExtraRowsA);
        }

        internal void ApplyExtraRowsB()
        {
            Form.ConfigureConnections(ExtraRowsB);
        }

        internal void ApplyExtraRowsC()
        {
            Form.ApplySocketConfig(ExtraRowsC);
        }

        internal void ApplyExtraRowsD()
        {
            Form.ApplySocketConfig(ExtraRowsD);
        }

        /// <summary>
        /// Any key event on the control this is attached to sets retryDelay back to 0.
        /// </summary>
        internal void ResetKeyCounter(object sender, KeyEventArgs e)
        {
            Form.retryDelay = 0;
        }

        /// <summary>
        /// 滚动到底部时加载下一页
        /// </summary>
        internal void HandleScrollIncrement(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.SmallIncrement || e.Type == ScrollEventType.LargeIncrement)
            {
                // Only downward scroll steps can load more rows. Example: with 200 grid rows and
                // 20 visible, a new position of 180 or more loads the next page, but only if more
                // than 100 ms have passed since lastRefreshTime2. pageIndex is incremented before
                // the load, and this handler does not update lastRefreshTime2.
                if (e.NewValue >= Form.RecordGrid.Rows.Count - Form.GetVisibleRowCount()
                    && (DateTime.Now - Form.lastRefreshTime2).TotalMilliseconds > 100d)
                {
                    Form.pageIndex++;
                    Form.LoadMainGridAsync(Form.pageIndex.ToString());
                }
            }
        }

        /// <summary>
        /// Does nothing if the grid lacks the column. Otherwise a null cell value is treated as
        /// empty text, and a cell containing the resource substring turns OrangeRed. This handler
        /// never resets the colour.
        /// </summary>
        internal void HighlightMatchingCells(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (!Form.RecordGrid.Columns.Contains(StringResources.Get(1031720504)))
            {
                return;
            }
            DataGridViewCell cell = Form.RecordGrid.Rows[e.RowIndex].Cells[StringResources.Get(1031720504)];
            if ((cell.Value?.ToString() ?? string.Empty).IndexOf(StringResources.Get(1031703283)) > -1)
            {
                cell.Style.BackColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// The resize and paint handlers both just invalidate titleLabel so it is repainted.
        /// </summary>
        internal void RedrawPreviewOnResize(object sender, EventArgs e)
        {
            Form.titleLabel.Invalidate();
        }

        internal void RedrawPreviewOnPaint(object sender, EventArgs e)
        {
            Form.titleLabel.Invalidate();
        }
    }

    private sealed class CarCheckContext
    {
        public WeighingSession CarSource;

        /// <summary>
        /// Exact ordinal comparison between the saved car number and the car number from the
        /// session's GetCarInfo.
        /// </summary>
        internal bool MatchesCurrentCar(SavedCarNoInfo info)
        {
            return info.CarNo == CarSource.GetCarInfo().CarNumber;
        }
    }

    private sealed class CarMatcherWithFallback
    {
        public WeighingSession CarSource;
        public WeighingMainForm Form;

        /// <summary>
        /// Like the check above, but it reads GetCurrentCarInfo and also rejects one
        /// resource-defined car number even when that number matches.
        /// </summary>
        internal bool MatchesCurrentCarNotEmpty(SavedCarNoInfo info)
        {
            return info.CarNo == CarSource.GetCurrentCarInfo().CarNumber && info.CarNo != StringResources.Get(1031786894);
        }
    }

    private sealed class OutTaskKey
    {
        public string Value;
    }

    private sealed class MenuItemAttacher
    {
        public ToolStripMenuItem MenuItem;
        public MenuHost Context;

        /// <summary>
        /// The item is added to Context.menuRoot first. The skin is then applied to the strip
        /// holding the owner's active menu item, with the second argument true.
        /// </summary>
        internal void AttachMenuItem()
        {
            Context.menuRoot.DropDownItems.Add(MenuItem);
            SkinManager.ApplySkin(Context.owner.activeMenuItem.GetCurrentParent(), true);
        }
    }

    private sealed class ControlTextSetterAlt
    {
        public Control TargetControl;

        internal void SetControlText(string text)
        {
            TargetControl.Text = text;
        }
    }

    #region 相机报警输出
    /// <summary>
    /// 通过对应磅的相机报警输出口输出信号，成功后在结果中标记
    /// </summary>
    private async void ApplyFlagsAsync(Dictionary<string, bool> results, string targetName, string resultKey)
    {
        IntPtr firstHandle = IntPtr.Zero;
        IntPtr secondHandle = IntPtr.Zero;
        int firstIndex = 0;
        int secondIndex = 0;
        string firstType = string.Empty;
        string secondType = string.Empty;

        // Dictionary.Equals here is reference equality, so the branch depends on which dictionary
        // instance is passed. StatusFlags uses device slots 0 and 1, BridgeTwoPermissions uses 2
        // and 3, BridgeThreePermissions uses 4 and 5, and BridgeFourPermissions uses 6 and 7.
        // Select(...)[0] throws IndexOutOfRangeException if no camera row matches.
        if (results.Equals(StatusFlags))
        {
            firstType = weighParams.CaptureCamera.Select(StringResources.Get(1031674881))[0][StringResources.Get(1031675117)].ToString();
            if (firstType == StringResources.Get(1031671755))
            {
                firstHandle = deviceHandles[0];
            }
            else
            {
                firstIndex = deviceIndexes[0];
            }
            secondType = weighParams.CaptureCamera.Select(StringResources.Get(1031675097))[0][StringResources.Get(1031675117)].ToString();
            if (secondType == StringResources.Get(1031671755))
            {
                secondHandle = deviceHandles[1];
            }
            else
            {
                secondIndex = deviceIndexes[1];
            }
        }
        if (results.Equals(BridgeTwoPermissions))
        {
            firstType = weighParams.CaptureCamera.Select(StringResources.Get(1031790140))[0][StringResources.Get(1031675117)].ToString();
            if (firstType == StringResources.Get(1031671755))
            {
                firstHandle = deviceHandles[2];
            }
            else
            {
                firstIndex = deviceIndexes[2];
            }
            secondType = weighParams.CaptureCamera.Select(StringResources.Get(1031790104))[0][StringResources.Get(1031675117)].ToString();
            if (secondType == StringResources.Get(1031671755))
            {
                secondHandle = deviceHandles[3];
            }
            else
            {
                secondIndex = deviceIndexes[3];
            }
        }
        if (results.Equals(BridgeThreePermissions))
        {
            firstType = weighParams.CaptureCamera.Select(StringResources.Get(1031790084))[0][StringResources.Get(1031675117)].ToString();
            if (firstType == StringResources.Get(1031671755))
            {
                firstHandle = deviceHandles[4];
            }
            else
            {
                firstIndex = deviceIndexes[4];
            }
            secondType = weighParams.CaptureCamera.Select(StringResources.Get(1031790304))[0][StringResources.Get(1031675117)].ToString();
            if (secondType == StringResources.Get(1031671755))
            {
                secondHandle = deviceHandles[5];
            }
            else
            {
                secondIndex = deviceIndexes[5];
            }
        }
        if (results.Equals(BridgeFourPermissions))
        {
            firstType = weighParams.CaptureCamera.Select(StringResources.Get(1031790284))[0][StringResources.Get(1031675117)].ToString();
            if (firstType == StringResources.Get(1031671755))
            {
                firstHandle = deviceHandles[6];
            }
            else
            {
                firstIndex = deviceIndexes[6];
            }
            secondType = weighParams.CaptureCamera.Select(StringResources.Get(1031790248))[0][StringResources.Get(1031675117)].ToString();
            if (secondType == StringResources.Get(1031671755))
            {
                secondHandle = deviceHandles[7];
            }
            else
            {
                secondIndex = deviceIndexes[7];
            }
        }

        // 99 marks "no output chosen" and stops the matching SDK call below. The handle stays
        // IntPtr.Zero or -1 unless a setting matches.
        IntPtr iceHandle = IntPtr.Zero;
        int vzHandle = -1;
        uint iceOutput = 99u;
        int vzOutput = 99;

        if (firstType == StringResources.Get(1031671755))
        {
            // The channel slot is recovered as the first array position holding this handle. Of
            // the two alarm settings, a match on the first gives output 0 and a match on the
            // second gives output 1; if both name the target, output 1 wins because it is checked
            // last.
            int slot = Array.IndexOf(deviceHandles, firstHandle);
            if (ChannelSettings[slot][StringResources.Get(1031675077)] == targetName)
            {
                iceHandle = firstHandle;
                iceOutput = 0u;
            }
            if (ChannelSettings[slot][StringResources.Get(1031675071)] == targetName)
            {
                iceHandle = firstHandle;
                iceOutput = 1u;
            }
        }
        else
        {
            // Index-based cameras find their slot by searching deviceIndexes for the index, with
            // the same output choice as above: first setting gives 0, second gives 1.
            int slot = Array.IndexOf(deviceIndexes, firstIndex);
            if (ChannelSettings[slot][StringResources.Get(1031675077)] == targetName)
            {
                vzHandle = firstIndex;
                vzOutput = 0;
            }
            if (ChannelSettings[slot][StringResources.Get(1031675071)] == targetName)
            {
                vzHandle = firstIndex;
                vzOutput = 1;
            }
        }

        // The second camera is checked after the first. If both cameras of the same SDK kind have
        // an output for the target, the second camera's handle and output replace the first's.
        if (secondType == StringResources.Get(1031671755))
        {
            int slot = Array.IndexOf(deviceHandles, secondHandle);
            if (ChannelSettings[slot][StringResources.Get(1031675077)] == targetName)
            {
                iceHandle = secondHandle;
                iceOutput = 0u;
            }
            if (ChannelSettings[slot][StringResources.Get(1031675071)] == targetName)
            {
                iceHandle = secondHandle;
                iceOutput = 1u;
            }
        }
        else
        {
            int slot = Array.IndexOf(deviceIndexes, secondIndex);
            if (ChannelSettings[slot][StringResources.Get(1031675077)] == targetName)
            {
                vzHandle = secondIndex;
                vzOutput = 0;
            }
            if (ChannelSettings[slot][StringResources.Get(1031675071)] == targetName)
            {
                vzHandle = secondIndex;
                vzOutput = 1;
            }
        }

        // 最多尝试3次
        for (int attempt = 0; attempt < 3; attempt++)
        {
            // The method has no await, so it runs synchronously on the caller's thread, and each
            // Thread.Sleep blocks that thread. The loop always makes three passes, about 300 ms,
            // even after a success. ICE success is a return of 1 and Vz success is a return of 0,
            // and a failure never sets the result back to false.
            if (iceHandle != IntPtr.Zero && iceOutput != 99u && ipcsdk.ICE_IPCSDK_ControlAlarmOut(iceHandle, iceOutput) == 1u)
            {
                results[resultKey] = true;
            }
            if (vzHandle != 0 && vzOutput != 99 && VzClientSDK.VzLPRClient_SetIOOutputAuto(vzHandle, vzOutput, 1000) == 0)
            {
                results[resultKey] = true;
            }
            Thread.Sleep(100);
        }
    }
    #endregion
}
