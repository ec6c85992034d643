namespace Customize.ElraBex
{
    /// <summary>
    /// Stands for the anonymous type of ElraBex's token request (new { …, … }):
    /// its two properties are what ToHttpParamString sends as the query's parameters. Their
    /// original names are not shown, so they keep the names ElraBex gives the two values.
    /// </summary>
    internal sealed class TokenQuery<T1, T2>
    {
        public TokenQuery(T1 apiAppId, T2 apiSecret)
        {
            ApiAppId = apiAppId;
            ApiSecret = apiSecret;
        }

        public T1 ApiAppId { get; }

        public T2 ApiSecret { get; }
    }
}
