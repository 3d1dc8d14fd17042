using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using HtmlAgilityPack;

namespace App
{
    internal static class YoutubeFunctions
    {
        /// <summary>
        /// The playlist id that a copied playlist link carries in its list parameter, or an empty
        /// string when the text is no link or the link has no list.
        /// </summary>
        internal static string GetFullPlaylistId(string text)
        {
            string playlistId = string.Empty;
            Uri link;
            if (Uri.TryCreate((text ?? string.Empty).Trim(), UriKind.Absolute, out link))
            {
                UrlHelper.TryGetValue(HttpUtility.ParseQueryString(link.Query), "list", ref playlistId);
            }
            return playlistId;
        }

        /// <summary>
        /// Downloads the playlist page at url and returns each video it links to, once, with the
        /// text of its first link that has one as the title.
        /// </summary>
        internal static async Task<List<SongData>> GetPlaylistItemsAsync(string url)
        {
            string html;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                html = await client.DownloadStringTaskAsync(url);
            }

            var document = new HtmlDocument();
            document.LoadHtml(html);
            var songs = new List<SongData>();
            foreach (HtmlNode link in document.DocumentNode.Descendants("a"))
            {
                string title = HtmlEntity.DeEntitize(link.InnerText).Trim();
                string videoId = string.Empty;
                Uri target;
                if (title.Length > 0
                    && Uri.TryCreate(new Uri(url), HtmlEntity.DeEntitize(link.GetAttributeValue("href", string.Empty)), out target)
                    && UrlHelper.TryGetValue(HttpUtility.ParseQueryString(target.Query), "v", ref videoId)
                    && !songs.Any(s => s.VideoId == videoId))
                {
                    songs.Add(new SongData { VideoId = videoId, Title = title });
                }
            }
            return songs;
        }
    }
}
