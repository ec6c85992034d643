/*
 * Carries a pointer to unmanaged image data with its width, height and a numeric format code, and
 * each property only reads or writes its backing field.
 */
using System;

namespace ArcSoft.Free
{
    public class ImageInfo
    {
        private IntPtr _imgData;
        private int _width;
        private int _height;
        private int _format;

        public IntPtr imgData { get { return _imgData; } set { _imgData = value; } }
        public int width { get { return _width; } set { _width = value; } }
        public int height { get { return _height; } set { _height = value; } }
        public int format { get { return _format; } set { _format = value; } }
    }
}
