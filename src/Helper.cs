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
        /// The form passes the last text pasted, which may be no URL: that gives null.
        /// </summary>
        public static string GetVideoIDFromUrl(string url)
        {
            int query = url.IndexOf('?');
            return HttpUtility.ParseQueryString(query < 0 ? "" : url.Substring(query + 1))["v"];
        }
    }
}
