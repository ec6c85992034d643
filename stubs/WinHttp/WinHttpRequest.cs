// Stand-in for the WinHttp COM object (WinHttp.WinHttpRequest), which JobScheduler.TryPostUrl
// and WeighingMainForm.IsWebServiceOnline create from its CLSID: IWinHttpRequest is the request
// interface, WinHttpRequest the class. There is no COM here: Send makes the request with
// HttpWebRequest and Status is the answer's HTTP status.
using System.Net;

public interface IWinHttpRequest
{
    /// <summary>Open(method, url, async, user, password).</summary>
    void Open(string method, string url, bool async, object user, object password);

    /// <summary>Send(body).</summary>
    void Send(object body);

    /// <summary>Status: the HTTP status of the last answer.</summary>
    int Status { get; }
}

public class WinHttpRequest : IWinHttpRequest
{
    private string method;
    private string url;

    public int Status { get; private set; }

    public void Open(string method, string url, bool async, object user, object password)
    {
        this.method = method;
        this.url = url;
    }

    public void Send(object body)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        if (!string.IsNullOrEmpty(method)) request.Method = method;
        try
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                Status = (int)response.StatusCode;
            }
        }
        catch (WebException ex) when (ex.Response is HttpWebResponse response)
        {
            Status = (int)response.StatusCode;
        }
    }
}
