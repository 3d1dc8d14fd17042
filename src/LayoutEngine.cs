namespace App
{
    internal static class LayoutEngine
    {
        /// <summary>
        /// Ordinal string equality; two nulls are equal.
        /// </summary>
        internal static bool AreEqual(string first, string second)
        {
            return string.Equals(first, second);
        }
    }
}
