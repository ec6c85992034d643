// Stand-in for the ITMS web service client (the Web Reference "itms_ws" that UpLoadDGCTData calls;
// its WSDL and generated proxy are not in the files): it keeps the pictures of the last call and
// answers with an empty result; nothing is sent.
namespace Weighing.itms_ws
{
    public class Upload_Picture
    {
        public byte[] Image { get; set; }
    }

    public class ITMSWebService
    {
        public string LastId { get; private set; }
        public Upload_Picture[] LastPictures { get; private set; }

        public string UploadWeightSendAttachment(string id, int type, Upload_Picture[] pictures)
        {
            LastId = id;
            LastPictures = pictures;
            return string.Empty;
        }
    }
}
