/*
 * Checks how playlist ids and videos are taken from links: the list parameter of a copied link,
 * UrlHelper.TryGetValue on empty and missing keys, and GetPlaylistItemsAsync against a small page
 * served on the loopback address.
 */
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace App.Tests
{
    public class PlaylistLinkTests
    {
        [Theory]
        [InlineData("https://www.youtube.com/playlist?list=PLabc_123-x", "PLabc_123-x")]
        [InlineData("https://www.youtube.com/watch?v=abc", "")]
        [InlineData("", "")]
        public void GetFullPlaylistIdTakesTheListParameterOfACopiedLink(string text, string expected)
        {
            Assert.Equal(expected, YoutubeFunctions.GetFullPlaylistId(text));
        }

        [Fact]
        public void TryGetValueSetsOnlyANonEmptyValue()
        {
            var query = new NameValueCollection { { "list", "PL1" }, { "v", "" } };
            string value = "kept";

            // An empty value counts as absent, like a missing key, so value keeps "kept" through
            // both calls.
            Assert.False(UrlHelper.TryGetValue(query, "v", ref value));
            Assert.False(UrlHelper.TryGetValue(query, "missing", ref value));
            Assert.Equal("kept", value);
            Assert.True(UrlHelper.TryGetValue(query, "list", ref value));
            Assert.Equal("PL1", value);
        }

        [Fact]
        public async Task GetPlaylistItemsAsyncListsEachVideoOfTheServedPage()
        {
            // The first id1 link holds only an image and no text, so it is skipped and the second
            // supplies the title, with &amp; decoded; the absolute link to another host still
            // yields id2, and /about has no v parameter.
            const string page = "<html><body>"
                + "<a href=\"/watch?v=id1&amp;list=PL1\"><img src=\"t.jpg\"></a>"
                + "<a href=\"/watch?v=id1&amp;list=PL1\">First &amp; best</a>"
                + "<a href=\"https://example.org/watch?v=id2\">Second</a>"
                + "<a href=\"/about\">About</a>"
                + "</body></html>";
            // Binding port 0 lets the system pick a free port, which is released and then used for
            // the HttpListener prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = string.Format("http://127.0.0.1:{0}/", port);

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // Answers a single request; awaiting it after the download surfaces any error from
                // this continuation.
                Task serve = listener.GetContextAsync().ContinueWith(t =>
                {
                    byte[] body = Encoding.UTF8.GetBytes(page);
                    t.Result.Response.ContentType = "text/html; charset=utf-8";
                    t.Result.Response.OutputStream.Write(body, 0, body.Length);
                    t.Result.Response.Close();
                });

                var songs = await YoutubeFunctions.GetPlaylistItemsAsync(url + "playlist?list=PL1");
                await serve;

                Assert.Equal(2, songs.Count);
                Assert.Equal("id1", songs[0].VideoId);
                Assert.Equal("First & best", songs[0].Title);
                Assert.Equal("id2", songs[1].VideoId);
                Assert.Equal("Second", songs[1].Title);
            }
        }
    }
}
