/*
 * Formats a TimeSpan's Days, Hours and Minutes components as text, choosing parts by thresholds of
 * more than 2 days, 4 hours or 2 minutes; below all three the result is empty.
 */
using System;

namespace App
{
    static class DurationExtensions
    {
        public static string FormatLongDuration(this TimeSpan t)
        {
            string str = "";
            // Only the first matching tier is used, and it then shows every smaller unit, so 3
            // days 5 hours 10 minutes gives "3d 5h 10m".
            if (t.Days > 2)
            {
                str += String.Format("{0}d", t.Days);
                str += String.Format(" {0}h", t.Hours);
                str += String.Format(" {0}m", t.Minutes);
            }

            else if (t.Hours > 4)
            {
                str += String.Format("{0}h", t.Hours);
                str += String.Format(" {0}m", t.Minutes);
            }

            else if (t.Minutes > 2)
                str += String.Format("{0}m", t.Minutes);
            return str;
        }

        public static string FormatShortDuration(this TimeSpan t)
        {
            string str = "";
            // Each part is tested on its own and joined without spaces, so 3 days 2 hours 10
            // minutes gives "3d10m".
            if (t.Days > 2)
            {
                str += String.Format("{0}d", t.Days);
            }

            if (t.Hours > 4)
            {
                str += String.Format("{0}h", t.Hours);
            }

            if (t.Minutes > 2)
                str += String.Format("{0}m", t.Minutes);
            return str;
        }

    }

}
