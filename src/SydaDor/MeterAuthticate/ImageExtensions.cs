using System;
using System.Drawing;
using ArcSoft;

namespace SydaDor.MeterAuthticate
{
    /// <summary>
    /// The face feature of a photo (Core.LoadFeature), through the ArcSoft engine (ArcSoft.ArcFace).
    /// </summary>
    public static class ImageExtensions
    {
        private static ArcFace engine;

        /// <summary>
        /// The face feature of the image in unmanaged memory, or IntPtr.Zero when the engine is not
        /// ready or finds no face.
        /// </summary>
        public static IntPtr Feature(this Image img)
        {
            if (engine == null)
                engine = ArcFace.Create();
            if (!engine.CheckEngineSate())
                return IntPtr.Zero;
            return engine.ExtractFeatureToMemory(img, true);
        }
    }
}
