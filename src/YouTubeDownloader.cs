/*
 * Turns watch page URLs into one list of downloadable streams. For each URL it downloads the page,
 * reads the title from its meta tag, finds the url_encoded_fmt_stream_map string, splits it at
 * commas and parses each stream as a URL-encoded form. A fixed table maps each stream's MIME type
 * to a file extension, and a HEAD request fills in its byte size, so listing costs one extra
 * request per stream.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

namespace YouTupeConverter
{
    public static class YouTubeDownloader
    {
        /// <summary>
        /// A MIME type with no entry here gives an empty extension.
        /// </summary>
        private static readonly Dictionary<string, string> Extensions = new Dictionary<string, string>
        {
            { "video/mp4", ".mp4" },
            { "video/x-flv", ".flv" },
            { "video/3gpp", ".3gp" },
            { "video/webm", ".webm" }
        };

        /// <summary>
        /// Reads each watch page and lists its streams, in page order. A failed request, or a page that
        /// lists no stream, throws.
        /// </summary>
        public static List<YouTubeVideoQuality> GetYouTubeVideoUrls(params string[] urls)
        {
            List<YouTubeVideoQuality> qualities = new List<YouTubeVideoQuality>();
            foreach (string url in urls)
            {
                string page;
                using (WebClient client = new WebClient())
                {
                    page = client.DownloadString(url);
                }
                // With no title tag the match fails and the title is empty; otherwise it stays
                // HTML-escaped as the page has it.
                string title = Regex.Match(page, "<meta name=\"title\" content=\"([^\"]*)\"").Groups[1].Value;
                // The map is a JSON string: streams separated by commas, each a URL-encoded form.
                Match map = Regex.Match(page, "\"url_encoded_fmt_stream_map\":\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
                if (!map.Success)
                {
                    throw new WebException("The page " + url + " lists no video stream.");
                }
                // Regex.Unescape undoes the string's backslash escapes before the comma split and
                // the form parse.
                foreach (string stream in Regex.Unescape(map.Groups[1].Value).Split(','))
                {
                    NameValueCollection fields = HttpUtility.ParseQueryString(stream);
                    // Only the part before any ';' counts, so "video/mp4; codecs=..." maps to
                    // .mp4.
                    string type = fields["type"].Split(';')[0].Trim();
                    string[] size = fields["size"].Split('x');
                    YouTubeVideoQuality quality = new YouTubeVideoQuality();
                    quality.VideoTitle = title;
                    quality.DownloadUrl = fields["url"];
                    quality.Extention = Extensions.ContainsKey(type) ? Extensions[type] : "";
                    // size reads "WIDTHxHEIGHT": "1280x720" gives Size(1280, 720).
                    quality.Dimension = new Size(int.Parse(size[0]), int.Parse(size[1]));
                    quality.VideoSize = GetContentLength(quality.DownloadUrl);
                    qualities.Add(quality);
                }
            }
            return qualities;
        }

        private static long GetContentLength(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "HEAD";
            using (WebResponse response = request.GetResponse())
            {
                return response.ContentLength;
            }
        }
    }
}
