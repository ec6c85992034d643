using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Weighting
{
    /// <summary>A message from a device helper (KlMplcHelper.MessageOccurred), and whether it tells of an error.</summary>
    public class BeEventArgs : EventArgs
    {
        public BeEventArgs(string message, bool isError)
        {
            Message = message;
            IsError = isError;
        }

        public string Message { get; }
        public bool IsError { get; }
    }

    /// <summary>
    /// The signal tables shared by the control-board helpers, one set per weighbridge (1 to 4): the
    /// outputs and inputs by index (8 each, as the main window's PlcSignal tables) and the process
    /// flags by name.
    /// </summary>
    public class RegisterCenter
    {
        public static RegisterCenter Instance { get; } = new RegisterCenter();

        public ObservableCollection<bool> Output { get; } = new ObservableCollection<bool>(new bool[8]);
        public ObservableCollection<bool> Output_2 { get; } = new ObservableCollection<bool>(new bool[8]);
        public ObservableCollection<bool> Output_3 { get; } = new ObservableCollection<bool>(new bool[8]);
        public ObservableCollection<bool> Output_4 { get; } = new ObservableCollection<bool>(new bool[8]);

        public Dictionary<string, bool> Input { get; } = new Dictionary<string, bool>();
        public Dictionary<string, bool> Input_2 { get; } = new Dictionary<string, bool>();
        public Dictionary<string, bool> Input_3 { get; } = new Dictionary<string, bool>();
        public Dictionary<string, bool> Input_4 { get; } = new Dictionary<string, bool>();
    }
}
