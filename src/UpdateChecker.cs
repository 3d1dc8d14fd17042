using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace App
{
    internal static class UpdateChecker
    {
        /// <summary>
        /// Reads the update file at AppSettings.xmlFileUrl, takes the newest version that any of
        /// its version elements holds and tells the user whether it is newer than this one.
        /// </summary>
        internal static void CheckForUpdates()
        {
            Version current = new Version(AppSettings.Version);
            Version newest = XDocument.Load(AppSettings.xmlFileUrl).Descendants()
                .Where(e => string.Equals(e.Name.LocalName, "version", StringComparison.OrdinalIgnoreCase))
                .Select(e => { Version v; return Version.TryParse(e.Value.Trim(), out v) ? v : null; })
                .Where(v => v != null)
                .DefaultIfEmpty(current)
                .Max();

            if (newest > current)
            {
                DialogHandle.ShowMessage(string.Format("Version {0} is available; this is version {1}.", newest, current), "Update", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            DialogHandle.ShowMessage(string.Format("Version {0} is the newest version.", current), "Update", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
