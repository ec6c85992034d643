// Stands in for AForge.NET (not served by any registry): Controls.VideoSourcePlayer, the control
// that shows a video source, and the namespaces that files import. No video source is implemented
// here, so the player only ever shows its background.
namespace AForge.Video
{
    /// <summary>A source of video frames.</summary>
    public interface IVideoSource
    {
    }
}

namespace AForge.Video.DirectShow
{
    /// <summary>DirectShow filter categories; present so that `using AForge.Video.DirectShow;` resolves.</summary>
    public static class FilterCategory
    {
    }
}

namespace AForge.Controls
{
    public class VideoSourcePlayer : System.Windows.Forms.Control
    {
        public AForge.Video.IVideoSource VideoSource { get; set; }
    }
}
