/*
 * Decodes one received byte frame from a card reader of either of two device types and acts on it.
 * The first type is checked with a CRC16 trailer, and its command byte at data[2] selects one of
 * three paths: show the reader address, fill the reader settings controls, or report a card read.
 * The second type is checked with a one-byte checksum and always carries a card number. Both card
 * paths log the raw hex, trim it with Information.IsKDCard and pass the result to the main form's
 * HandleCarArrival, with IsCaptured raised for the duration. Frames that fail any check are
 * dropped silently.
 */
using System;
using System.Linq;
using UHFReader18demomain;
using Weighing;

public sealed class FrameReader
{
    /// <summary>
    /// The logger is named with nameof(Information), so its entries appear under that name and not
    /// under this class.
    /// </summary>
    static NLog.Logger logger = NLog.LogManager.GetLogger(nameof(Information));
    public static void HandleFrame(WeighingMainForm windowHandle, string portNum, string deviceType, byte[] data)
    {
        // Five bytes is the smallest frame either path can slice; below that the second path would
        // need a negative card-number length.
        if (data.Length < 5)
            return;

        string s = string.Empty;
        if (deviceType == StringResources.gwx(1031771351))
        {
            // The CRC covers every byte except the last two, and the trailer is read low byte
            // first: trailer bytes 0x34, 0x12 give 0x1234.
            if (Information.uiCrc16Cal(data.Take(data.Length - 2).ToArray()) != ((data[data.Length - 1] << 8) + data[data.Length - 2]))
                return;

            // Command bytes other than 0x21, 0x36 and 0xEE fall through and the frame is ignored.
            switch (data[2])
            {
                case 0x21:
                {
                    try
                    {
                        var dlStation = FormHelper.FindOpenedForm<DeviceSettingsForm>();

                        // The address is shown only when the settings form is open in CardReader
                        // mode; the formatted value comes from data[1].
                        if (dlStation != null && dlStation.GetViewMode() == DeviceKind.CardReader)
                            windowHandle.SetControlProperty(dlStation.Reader1AddressBox, StringResources.gwx(1031705348), string.Format(StringResources.gwx(1031731388), data[1]));
                    }
                    catch
                    {

                    }
                    // Any exception from the form lookup or the control update is swallowed, and
                    // the frame still counts as handled.
                    return;
                }
                case 0x36:
                {
                    // The fields read below reach data[13], and with the checksum trailer the
                    // frame must be at least 18 bytes.
                    if (data.Length < 18)
                        return;

                    try
                    {
                        var dlStation = FormHelper.FindOpenedForm<DeviceSettingsForm>();

                        if (dlStation != null)
                        {
                            windowHandle.SetControlProperty(dlStation.Reader1ModeCombo, "Text", Convert.ToString(data[8]));

                            // Bit 0 of data[9] chooses between two radio buttons and bit 2 between
                            // another two; for example, 0x05 checks BitOne and BitFour.
                            if ((data[9] & 0x01) == 0)
                                windowHandle.SetControlProperty(dlStation.Reader1ExtraRadio, "Checked", "");
                            else
                                windowHandle.SetControlProperty(dlStation.Reader1BitOneRadio, "Checked", "");

                            if ((data[9] & 0x04) == 0)
                                windowHandle.SetControlProperty(dlStation.Reader1BitOtherRadio, "Checked", "");
                            else
                                windowHandle.SetControlProperty(dlStation.Reader1BitFourRadio, "Checked", "");

                            // Values 0 to 6 each check one level radio; any other value leaves all
                            // of them unchanged.
                            switch (data[10])
                            {
                                case 0x00:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level0Radio, "Checked", "");
                                    break;
                                case 0x01:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level1Radio, "Checked", "");
                                    break;
                                case 0x02:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level2Radio, "Checked", "");
                                    break;
                                case 0x03:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level3Radio, "Checked", "");
                                    break;
                                case 0x04:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level4Radio, "Checked", "");
                                    break;
                                case 0x05:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level5Radio, "Checked", "");
                                    break;
                                case 0x06:
                                    windowHandle.SetControlProperty(dlStation.Reader1Level6Radio, "Checked", "");
                                    break;
                            }

                            // Values of 10 and above are not shown in the output combo.
                            if (data[13] < 10)
                                windowHandle.SetControlProperty(dlStation.Reader1OutputCombo, "Text", Convert.ToString(data[13]));


                        }
                    }
                    catch
                    {

                    }
                    return;
                }
                case 0xEE:
                {
                    windowHandle.IsCaptured = true;

                    // The card number runs from index 4 up to, but not including, the two CRC
                    // bytes; a 12-byte frame gives bytes 4 to 9, six bytes.
                    byte[] cardNum = data.Skip(4).Take(data.Length - 6).ToArray();
                    string s0 = string.Empty;
                    s = BitConverter.ToString(cardNum.ToArray()).Replace("-", string.Empty);
                    DeviceSettingsForm.ShowStatusOnOpenForm(1, portNum + "-接收:" + s);
                    logger.Trace(StringResources.gwx(1031553140) + s);

                    // IsKDCard returns how many trailing bytes to cut from the card number, so the
                    // logged raw hex can be longer than the id passed on.
                    int kdCheck = Information.IsKDCard(cardNum);
                    s0 = BitConverter.ToString(cardNum.Take(cardNum.Length - kdCheck).ToArray()).Replace("-", string.Empty);

                    // Card reads are always reported as reader 1 with CarContextOne passed by
                    // reference.
                    windowHandle.HandleCarArrival(1, ref windowHandle.CarContextOne, s0, portNum);
                    logger.Trace("UI(卡号): " + portNum + StringResources.gwx(1031553084) + s0);
                    windowHandle.IsCaptured = false;
                    return;
                }
            }
        }
        else if (deviceType == StringResources.gwx(1031771354))
        {
            // Only data[Length-2] is compared with the checksum; the final byte is not checked.
            if (Information.CheckSum(data.Take(data.Length - 2).ToArray()) != data[data.Length - 2])
                return;

            if (data[0] != 0x00 || data[1] != 0x00)
                return;

            // The number starts after the two zero header bytes and stops three bytes before the
            // end; a 10-byte frame gives data[2] to data[6].
            byte[] cardNum = new byte[data.Length - 5];
            for (int i = 0; i < cardNum.Length; i++)
                cardNum[i] = data[2 + i];

            windowHandle.IsCaptured = true;

            string s0 = string.Empty;
            s = BitConverter.ToString(cardNum.ToArray()).Replace("-", string.Empty);
            logger.Trace("UI(取卡号): " + s);
            DeviceSettingsForm.ShowStatusOnOpenForm(1, portNum + "-接收:" + s);

            int kdCheck = Information.IsKDCard(cardNum);
            s0 = BitConverter.ToString(cardNum.Take(cardNum.Length - kdCheck).ToArray()).Replace("-", string.Empty);
            logger.Trace("UI(卡号): " + portNum + ";" + s0);

            windowHandle.HandleCarArrival(1, ref windowHandle.CarContextOne, s0, portNum);
            windowHandle.IsCaptured = false;
        }
    }
}
