namespace Customize.velvinex
{
    /// <summary>
    /// The data of the platform's token answer (ApiOauthToken): the access token TeltaRio sends
    /// with its requests.
    /// </summary>
    public class TokenData
    {
        public string access_token { get; set; }
    }
}
