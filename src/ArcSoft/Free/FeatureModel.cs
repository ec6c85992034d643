/*
 * Pairs a native-sized integer feature value with a face Image.
 */
using System.Drawing;

namespace ArcSoft.Free
{
    public class FeatureModel
    {
        public nint feature;
        public Image faceImage;
    }
}
