// Stand-in for the WinHttp COM object (WinHttp.WinHttpRequest), which JobScheduler.TryPostUrl
// creates from its CLSID, under the names the obfuscated build gives its interop types:
// IComUploadService is the request interface (Open and Send share one obfuscated name, Status is
// map), HttpComClient the class. There is no COM here: Send makes the request with HttpWebRequest
// and map is the answer's HTTP status.
using System.Net;

public interface IComUploadService
{
    /// <summary>Open(method, url, async, user, password).</summary>
    void __n376e765f34bf422ca21d7e4b(string method, string url, bool async, object user, object password);

    /// <summary>Send(body).</summary>
    void __n376e765f34bf422ca21d7e4b(object body);

    /// <summary>Status: the HTTP status of the last answer.</summary>
    int map { get; }
}

public class HttpComClient : IComUploadService
{
    private string method;
    private string url;

    public int map { get; private set; }

    public void __n376e765f34bf422ca21d7e4b(string method, string url, bool async, object user, object password)
    {
        this.method = method;
        this.url = url;
    }

    public void __n376e765f34bf422ca21d7e4b(object body)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        if (!string.IsNullOrEmpty(method)) request.Method = method;
        try
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                map = (int)response.StatusCode;
            }
        }
        catch (WebException ex) when (ex.Response is HttpWebResponse response)
        {
            map = (int)response.StatusCode;
        }
    }
}
