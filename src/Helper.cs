using System;
using System.Web;

namespace YouTupeConverter
{
    public static class Helper
    {
        /// <summary>
        /// True for a well-formed absolute http or https URL.
        /// </summary>
        public static bool isValidUrl(string url)
        {
            Uri uri;
            return Uri.IsWellFormedUriString(url, UriKind.Absolute)
                && Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// The v parameter of a watch URL: http://www.youtube.com/watch?v=ID&amp;feature=share gives ID.
        /// </summary>
        public static string GetVideoIDFromUrl(string url)
        {
            return HttpUtility.ParseQueryString(new Uri(url).Query)["v"];
        }
    }
}
