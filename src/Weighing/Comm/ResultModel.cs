namespace Weighing.Comm
{
    /// <summary>Outcome of an operation: kind, message, optional data and a numeric code.</summary>
    public class ResultModel
    {
        public ResultType Type { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }

        public int Code { get; set; }
    }
}
