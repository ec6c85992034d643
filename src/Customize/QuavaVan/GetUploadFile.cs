namespace Customize.QuavaVan
{
    /// <summary>
    /// One picture or video of a weighing to upload: its bytes, the file name sent to the
    /// platform, the size in KB (rounded up) and the weighing time.
    /// </summary>
    public class GetUploadFile
    {
        public byte[] file { get; set; }

        public string gFileName { get; set; }

        public int gLength { get; set; }

        public string sDateTime { get; set; }
    }
}
