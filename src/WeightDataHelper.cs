/*
 * Turns raw bytes from a weighing instrument into a numeric weight using a set of string settings.
 * It also provides a hex dump helper and a log writer. ParseWeight first locates one fixed-length
 * frame marked by the configured start and end bytes. It then reads the ASCII digits in a
 * configured window of that frame and applies digit order, decimal places and a minus sign. It
 * returns -1 when the settings or the data cannot be used.
 */
using System;
using System.Collections.Generic;
using System.IO;

public sealed class WeightDataHelper
{
    public WeightDataHelper()
    {
    }

    /// <summary>
    /// Appends each byte formatted with a format string from resources; null input gives an empty
    /// string.
    /// </summary>
    public static string ToHexString(byte[] data)
    {
        string result = string.Empty;
        if (data != null)
        {
            for (int i = 0; i < data.Length; i++)
            {
                result += data[i].ToString(StringResources.gwx(1031703288));
            }
        }
        return result;
    }

    public void WriteLog(string message)
    {
        if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + StringResources.gwx(1031703275)))
        {
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + StringResources.gwx(1031703275));
        }
        string line = DateTime.Now.ToString(StringResources.gwx(1031703269)) + StringResources.gwx(1031703247) + message;
        // Checks that the log file can be opened for append; if it cannot, the message is dropped
        // and the method returns.
        bool waiting = true;
        // In effect the loop runs once: a successful open clears waiting, and any exception
        // returns.
        while (waiting)
        {
            try
            {
                using (FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + StringResources.gwx(1031703225) + DateTime.Now.ToString(StringResources.gwx(1031703218)) + StringResources.gwx(1031703203), FileMode.Append))
                {
                    waiting = false;
                }
            }
            catch
            {
                return;
            }
        }
        // The file name is rebuilt from the current time, so the probe and the write each compute
        // it separately; one line is appended and the writer is closed.
        StreamWriter writer = File.AppendText(AppDomain.CurrentDomain.BaseDirectory + StringResources.gwx(1031703225) + DateTime.Now.ToString(StringResources.gwx(1031703218)) + StringResources.gwx(1031703203));
        writer.WriteLine(line);
        writer.Close();
    }

    /// <summary>
    /// By index, settings holds: 0 frame length; 1 start byte and 2 end byte as decimal numbers; 3
    /// decimal places; 4, which is only checked for being non-empty here; 5 digit order; 6 the
    /// 1-based position of the first digit; 7 the digit count. Fewer than eight entries throws, and
    /// non-numeric values throw from Convert.
    /// </summary>
    public double ParseWeight(byte[] data, string[] settings)
    {
        double weight = -1d;
        // Returns -1 when any setting is empty, or when the start or end byte equals either of two
        // resource values.
        if (settings[0] == string.Empty
            || settings[1] == string.Empty || settings[1] == StringResources.gwx(1031703196) || settings[1] == StringResources.gwx(1031703191)
            || settings[2] == string.Empty || settings[2] == StringResources.gwx(1031703196) || settings[2] == StringResources.gwx(1031703191)
            || settings[3] == string.Empty || settings[4] == string.Empty || settings[5] == string.Empty
            || settings[6] == string.Empty || settings[7] == string.Empty)
        {
            return -1d;
        }
        int frameLength = Convert.ToInt16(settings[0]);
        byte startByte = Convert.ToByte(settings[1]);
        byte endByte = Convert.ToByte(settings[2]);
        // Too few bytes for even one frame yields -1.
        if (data.Length < frameLength)
        {
            return -1d;
        }
        byte[] frame = new byte[frameLength];
        int count = 0;
        for (int i = 0; i < data.Length; i++)
        {
            // A start byte restarts the frame: frame[0] takes it and count becomes 1.
            if (data[i] == startByte)
            {
                if (count == frameLength)
                {
                    break;
                }
                // When the start and end bytes are the same value, a single delimiter marks a
                // frame. If at least frameLength-1 bytes come before it, the frame is the
                // delimiter followed by those bytes: with length 4 and the delimiter at index 5,
                // this gives [delimiter, data[2], data[3], data[4]]. Otherwise, if enough bytes
                // follow, the frame is copied forward from the delimiter.
                if (settings[1] == settings[2])
                {
                    if (i >= frameLength - 1)
                    {
                        for (int j = 1; j < frameLength; j++)
                        {
                            frame[j] = data[i - frameLength + j];
                        }
                        frame[0] = startByte;
                        count = frameLength;
                        break;
                    }
                    if (i <= data.Length - frameLength)
                    {
                        for (int j = 0; j < frameLength; j++)
                        {
                            frame[j] = data[i + j];
                        }
                        count = frameLength;
                        break;
                    }
                }
                frame[0] = data[i];
                count = 1;
            }
            else if (data[i] == endByte)
            {
                // An end byte fills the last slot. It completes the frame only if exactly
                // frameLength-1 bytes came before it; otherwise the partial frame is discarded and
                // scanning restarts.
                frame[frameLength - 1] = data[i];
                count++;
                if (count == frameLength)
                {
                    break;
                }
                frame = new byte[frameLength];
                count = 0;
            }
            else
            {
                // Other bytes are appended only after a start byte; once the frame is full, the
                // next such byte overwrites the last slot and scanning stops.
                if (count >= frame.Length)
                {
                    frame[frame.Length - 1] = data[i];
                    count = frame.Length - 1;
                    break;
                }
                if (frame[0] == startByte)
                {
                    frame[count] = data[i];
                    count++;
                }
            }
        }
        // A frame is accepted without its end byte as long as it begins with the start byte and
        // holds at least frameLength-1 bytes.
        if (frame[0] == startByte && count >= frame.Length - 1)
        {
            List<byte> digits = new List<byte>();
            bool positive = true;
            for (int k = 0; k < frame.Length; k++)
            {
                // Bytes 176 to 185 are ASCII digits with the high bit set; subtracting 128 maps
                // them to '0' to '9'.
                if (frame[k] > 175 && frame[k] < 186)
                {
                    frame[k] = Convert.ToByte(frame[k] - 128);
                }
                // Digits count only at positions settings[6]-1 through settings[6]+settings[7]-2.
                // A '-' byte anywhere in the frame makes the result negative.
                if (k >= Convert.ToInt16(settings[6]) - 1 && frame[k] > 47 && frame[k] < 58 && k < Convert.ToInt16(settings[6]) + Convert.ToInt16(settings[7]) - 1)
                {
                    digits.Add(frame[k]);
                }
                if (frame[k] == 45)
                {
                    positive = false;
                }
            }
            weight = 0d;
            for (int n = 0; n < digits.Count; n++)
            {
                // One resource value means the most significant digit comes first, and any other
                // value means the least significant comes first. With the digits "001234" in order
                // and 2 decimal places, the result is 1234 / 100 = 12.34; the same weight sent
                // least significant first reads "432100".
                if (settings[5] == StringResources.gwx(1031703182))
                {
                    weight += (digits[n] - 48) * Math.Pow(10d, digits.Count - 1 - n);
                }
                else
                {
                    weight += (digits[n] - 48) * Math.Pow(10d, n);
                }
            }
            // settings[3] is the number of decimal places and must fit in a signed byte.
            weight /= Math.Pow(10d, Convert.ToSByte(settings[3]));
            if (!positive)
            {
                weight = 0d - weight;
            }
            return weight;
        }
        return weight;
    }
}
