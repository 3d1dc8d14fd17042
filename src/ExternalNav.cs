using System.Diagnostics;

namespace App
{
    internal static class ExternalNav
    {
        /// <summary>
        /// Opens the link with the system's default handler, usually the browser.
        /// </summary>
        internal static void NavigateToBrowser(string url)
        {
            Process.Start(url);
        }
    }
}
