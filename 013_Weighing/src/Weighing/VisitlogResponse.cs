namespace Weighing
{
    /// <summary>
    /// Envelope of a visit-log message of the face terminal (as UserResponse is of a user
    /// message): FaceRecognition_ZK raises ReceiveVisitlog with the last of its logs.
    /// </summary>
    public class VisitlogResponse
    {
        public bool isRequest { get; set; }
        public string code { get; set; }
        public string message { get; set; }
        public string lang { get; set; }
        public string sid { get; set; }
        public string sn { get; set; }
        public string data { get; set; }
        public string mid { get; set; }
        public string funcId { get; set; }
        public VisitlogPayload payload { get; set; }
    }
}
