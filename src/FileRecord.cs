using System;

/// <summary>
/// Plain holder of file details with get and set methods and no checks on values.
/// </summary>
public sealed class FileRecord
{
    private string name;
    private string path;
    private string owner;
    private DateTime created;
    private DateTime modified;
    private string notes;

    public string GetName()
    {
        return name;
    }

    public void SetName(string value)
    {
        name = value;
    }

    public string GetPath()
    {
        return path;
    }

    public void SetPath(string value)
    {
        path = value;
    }

    public string GetOwner()
    {
        return owner;
    }

    public void SetOwner(string value)
    {
        owner = value;
    }

    public DateTime GetCreated()
    {
        return created;
    }

    public void SetCreated(DateTime value)
    {
        created = value;
    }

    public DateTime GetModified()
    {
        return modified;
    }

    public void SetModified(DateTime value)
    {
        modified = value;
    }

    public string GetNotes()
    {
        return notes;
    }

    public void SetNotes(string value)
    {
        notes = value;
    }
}
