namespace Weighing.Comm
{
    /// <summary>
    /// Reply of the BLL's Web API methods (DataDB.Success/Error): Code 200 or 500, Type, Message
    /// and Data.
    /// </summary>
    public class ResultModel
    {
        public int Code { get; set; }

        public ResultType Type { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }
    }
}
