/*
 * Nests two private helper types in the form: DelegateCache holds a shared instance and three
 * static delegates that return strings, and ComboBoxHolder wraps a single ComboBox reference.
 */
using System;
using System.Windows.Forms;

public sealed partial class ComboSelectForm : Form
{
    [Serializable]
    private sealed class DelegateCache
    {
        public static readonly DelegateCache Instance = new DelegateCache();

        public static Func<int, string> IntToTextConverter;

        public static Func<string, string> TextConverter;

        public static Func<string, string> TextNormalizer;
    }

    private sealed class ComboBoxHolder
    {
        public ComboBox OptionsComboBox;
    }
}
