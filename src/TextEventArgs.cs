/*
 * Event arguments that carry a single string through get and set methods; the string is null until
 * set.
 */
using System;

public sealed class TextEventArgs : EventArgs
{
    private string text;

    public TextEventArgs()
    {
    }

    public string GetText()
    {
        return this.text;
    }

    public void SetText(string value)
    {
        this.text = value;
    }
}
