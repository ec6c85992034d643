/*
 * Generic shapes for web API replies. Response carries a code, a message, a success field and a
 * typed data payload. PageData carries one page of items with its total, page number and page
 * size.
 */
using System.Security.Cryptography;
using System.Web;
using NLog;

namespace Customize.VelbeTra;

public class PageData<T>
{
    private int total_;
    private int pageNo_;
    private int pageSize_;
    private T[] list_;

    public int total
    {
        get => total_;
        set => total_ = value;
    }

    public int pageNo
    {
        get => pageNo_;
        set => pageNo_ = value;
    }

    public int pageSize
    {
        get => pageSize_;
        set => pageSize_ = value;
    }

    public T[] list
    {
        get => list_;
        set => list_ = value;
    }
}

public class Response<T>
{
    public string code { get; set; }

    public string msg { get; set; }
    
    public T data { get; set; }
    
    /// <summary>
    /// Success is held as a string, like code, so callers compare text rather than a bool.
    /// </summary>
    public string success { get; set; }
}
