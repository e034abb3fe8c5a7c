/*
 * A typed collection of video streams that adds nothing to its base.
 */
using System.Collections.ObjectModel;

namespace YouTupeConverter
{
    public class YoutubeitemCollection : Collection<YouTubeVideoQuality>
    {
    }
}
