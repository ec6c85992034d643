namespace Weighing
{
    /// <summary>
    /// Field names are lower-case, matching the JSON keys they bind to.
    /// </summary>
    public class RootObject
    {
        public string code { get; set; }
        public string data { get; set; }
        public string msg { get; set; }
    }
}
