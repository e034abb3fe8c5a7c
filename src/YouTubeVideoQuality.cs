using System.Drawing;

namespace YouTupeConverter
{
    /// <summary>
    /// One stream of a video, as its watch page lists it.
    /// </summary>
    public class YouTubeVideoQuality
    {
        /// <summary>The title as the page carries it, HTML-escaped.</summary>
        public string VideoTitle { get; set; }
        public string Extention { get; set; }
        public string DownloadUrl { get; set; }
        public Size Dimension { get; set; }
        /// <summary>The size of the stream in bytes.</summary>
        public long VideoSize { get; set; }
    }
}
