public sealed class ServiceHolder
{
    /// <summary>
    /// Public field, set once by the constructor and not checked for null.
    /// </summary>
    public MediaSource Host;

    public ServiceHolder(MediaSource host)
    {
        this.Host = host;
    }
}
