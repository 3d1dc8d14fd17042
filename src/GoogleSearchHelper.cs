using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using HtmlAgilityPack;

namespace App
{
    internal static class GoogleSearchHelper
    {
        private const string SearchUrl = "https://www.google.com/search?q=";

        private const string PlayIdStart = "watch?v=";

        /// <summary>
        /// Looks the query up with a web search and takes the play id ("watch?v=" and the video
        /// id) of the first video link in the results; false when there is none or the search page
        /// cannot be loaded.
        /// </summary>
        internal static bool TryGetPlayId(string query, out string playId)
        {
            HtmlDocument results;
            try
            {
                results = new HtmlWeb().Load(SearchUrl + Uri.EscapeDataString(query));
            }
            catch (WebException)
            {
                playId = null;
                return false;
            }
            foreach (HtmlNode link in results.DocumentNode.Descendants("a"))
            {
                string href = HttpUtility.UrlDecode(HtmlEntity.DeEntitize(link.GetAttributeValue("href", string.Empty)));
                int start = href.IndexOf(PlayIdStart, StringComparison.Ordinal);
                if (start >= 0)
                {
                    playId = href.Substring(start).Split('&')[0];
                    return true;
                }
            }
            playId = null;
            return false;
        }

        /// <summary>
        /// Loads the page of the video that playId names, for that video alone when isSoloPlaylist,
        /// and returns all of its nodes.
        /// </summary>
        internal static IEnumerable<HtmlNode> BuildItemsFromPlayId(string playId, bool isSoloPlaylist)
        {
            string page = isSoloPlaylist ? playId.Split('&')[0] : playId;
            return new HtmlWeb().Load(string.Concat(AppSettings.youtubeUrl, page)).DocumentNode.Descendants();
        }
    }
}
