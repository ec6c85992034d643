/*
 * One picture in a push: UploadWeightData sets imageType to 1 or 2 from the file path and image to
 * prefixed Base64 data.
 */
namespace Customize.ElraBex
{
    public partial class ElraBex
    {
        public class WeighImg
        {
            private int? _imageType;

            private string _image;
            public string image { get => _image; set => _image = value; }
            public int? imageType
            {
                get => _imageType;
                set => _imageType = value;
            }
        }
    }
}
