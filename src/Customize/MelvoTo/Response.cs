namespace Customize.MelvoTo
{
    /// <summary>
    /// Reply of the client's WMS interface and of the local api/jalrezo entry: code 200 is
    /// success, message the text.
    /// </summary>
    public class Response
    {
        public int code { get; set; }

        public string message { get; set; }
    }

    /// <summary>
    /// Reply of the WMS token request; accessToken is empty when no token was issued.
    /// </summary>
    public class TokenResponse : Response
    {
        public string accessToken { get; set; }
    }
}
