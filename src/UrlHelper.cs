using System.Collections.Specialized;

namespace App
{
    internal static class UrlHelper
    {
        /// <summary>
        /// True, with value set, when the query holds key with a non-empty value; otherwise value
        /// is left as it was.
        /// </summary>
        internal static bool TryGetValue(NameValueCollection query, string key, ref string value)
        {
            string found = query[key];
            if (string.IsNullOrEmpty(found))
            {
                return false;
            }
            value = found;
            return true;
        }
    }
}
