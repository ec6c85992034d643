/*
 * Pairs a filename with a url as two plain strings; neither is checked or derived from the other,
 * and both are null until set.
 */
namespace Weighing
{
    public class ImageModel
    {

        private string _filename;

        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }
        private string _url;

        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
    }
}
