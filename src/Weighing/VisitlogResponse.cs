namespace Weighing
{
    /// <summary>
    /// Envelope of a visit-log message of the face terminal, as CheckPictureResponse and
    /// UserResponse are for theirs; FaceRecognition_ZK reads only its payload.
    /// </summary>
    public class VisitlogResponse
    {
        private VisitlogPayload _payload;

        public VisitlogPayload payload
        {
            get { return _payload; }
            set { _payload = value; }
        }
    }
}
