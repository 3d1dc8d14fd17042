using System.Threading.Tasks;

namespace App
{
    internal static class Utils
    {
        /// <summary>
        /// Runs the update check off the UI thread.
        /// </summary>
        internal static void CheckForAppUpdateInBackground()
        {
            Task.Run(() => UpdateChecker.CheckForUpdates());
        }
    }
}
