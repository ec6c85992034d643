/*
 * Checks and reads a frame with RedGreenControl.CheckAndReadData(frame, 8), then branches on
 * data[3]. One marker value sets two output channels from bytes 4 and 5 and clears the main form's
 * printing, alarm, overload and underload flags. Another marker value sets two input channels,
 * using infrared or plain handling as the options select. Each channel's bit goes to a keyed state
 * dictionary, a fixed slot in the observable signals collection and a GlobalVars array.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using Weighing;

public sealed class IoSignalHandler
{
    /// <summary>
    /// Computed once, when the type is first initialized.
    /// </summary>
    public static readonly string ExecutableDirectory = Path.GetDirectoryName(Application.ExecutablePath);

    /// <summary>
    /// Makes relative file paths resolve against the executable's folder instead of whatever
    /// directory the process was launched from.
    /// </summary>
    public static void SetWorkingDirectory()
    {
        Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
    }

    /// <summary>
    /// Any other data[3] value changes nothing. The output path writes signals[2] and [3], plain
    /// input [0] and [1], and infrared input [6] and [7], so signals must be at least that long.
    /// </summary>
    public static void HandleFrame(byte[] frame, Dictionary<string, bool> states, ObservableCollection<bool> signals)
    {
        byte[] data = RedGreenControl.CheckAndReadData(frame, 8);
        if (data[3] == 84)
        {
            // For outputs, zero means off and any nonzero byte means on.
            if (data[4] == 0)
            {
                states[StringResources.gwx(1031781058)] = true;
                signals[2] = false;
                GlobalVars.Current.IOControlSignal_Y[0] = false;
            }
            else
            {
                states[StringResources.gwx(1031781036)] = true;
                signals[2] = true;
                GlobalVars.Current.IOControlSignal_Y[0] = true;
            }
            if (data[5] == 0)
            {
                states[StringResources.gwx(1031781015)] = true;
                signals[3] = false;
                GlobalVars.Current.IOControlSignal_Y[1] = false;
            }
            else
            {
                states[StringResources.gwx(1031780721)] = true;
                signals[3] = true;
                GlobalVars.Current.IOControlSignal_Y[1] = true;
            }
            // The main form is found by name among the open forms.
            WeighingMainForm mainForm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;
            mainForm.IsPrinting = false;
            mainForm.IsAlarm = false;
            mainForm.IsOverload = false;
            mainForm.IsUnderload = false;
            return;
        }
        if (data[3] == 65)
        {
            if (OptionsHelper.Options.IoInpuSignalIsInfrared)
            {
                ApplyInfraredSignals(data, states, signals);
                return;
            }
            ApplyInputSignals(data, states, signals);
        }
    }

    private static void ApplyInputSignals(byte[] data, Dictionary<string, bool> states, ObservableCollection<bool> signals)
    {
        // For inputs, only exactly 1 counts as on, so a byte of 2 reads as off.
        bool isOn = data[4] == 1;
        bool state = isOn;
        GlobalVars.Current.IOControlSignal_X[0] = isOn;
        signals[0] = state;
        states[StringResources.gwx(1031780696)] = state;
        states[StringResources.gwx(1031780685)] = state;
        // The extra key is set to true only when the channel is off, and it is never reset to
        // false here.
        if (!state)
        {
            states[StringResources.gwx(1031780658)] = true;
        }
        isOn = (data[5] == 1);
        state = isOn;
        GlobalVars.Current.IOControlSignal_X[1] = isOn;
        signals[1] = state;
        states[StringResources.gwx(1031780639)] = state;
        states[StringResources.gwx(1031780623)] = state;
        if (!state)
        {
            states[StringResources.gwx(1031780852)] = true;
        }
    }

    private static void ApplyInfraredSignals(byte[] data, Dictionary<string, bool> states, ObservableCollection<bool> signals)
    {
        bool isOn = data[4] == 1;
        GlobalVars.Current.IOControlSignal_X[0] = isOn;
        bool state = isOn;
        // With IsOpenInfraRed set, data[4] = 1 gives a state of false, signals[6] becomes true and
        // the extra key is set to true.
        if (OptionsHelper.Options.IsOpenInfraRed)
        {
            state = !state;
        }
        signals[6] = !state;
        states[StringResources.gwx(1031780817)] = state;
        if (!state)
        {
            states[StringResources.gwx(1031780801)] = true;
        }
        isOn = (data[5] == 1);
        GlobalVars.Current.IOControlSignal_X[1] = isOn;
        state = isOn;
        if (OptionsHelper.Options.IsOpenInfraRed)
        {
            state = !state;
        }
        signals[7] = !state;
        // This is the same key that ApplyInputSignals writes for its second channel.
        states[StringResources.gwx(1031780639)] = state;
        if (!state)
        {
            states[StringResources.gwx(1031780776)] = true;
        }
    }
}
