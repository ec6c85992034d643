/*
 * Describes one image by name, type, feature text and URL, all kept as strings.
 */
namespace Weighing
{
    public class Imgs
    {
        public Imgs()
        {

        }
        public string imgName { get; set; }
        public string imgType { get; set; }
        public string imgFeature { get; set; }
        public string imgUrl { get; set; }

    }
}
