/*
 * Event payload holding a message and an untyped object; the parameterless constructor leaves both
 * null.
 */
using System;

public sealed class DataEventArgs : EventArgs
{
    public string Message;

    public object Data;

    public DataEventArgs()
    {
    }

    public DataEventArgs(string message, object data)
    {
        this.Message = message;
        this.Data = data;
    }
}
