namespace App
{
    /// <summary>
    /// One licence type of AppSettings.GetLicenseTypes.
    /// </summary>
    internal sealed class MenuItem
    {
        public string Name { get; set; }

        public string Group { get; set; }

        public int Number { get; set; }

        public string Category { get; set; }

        public string Period { get; set; }

        /// <summary>
        /// The same for every licence type.
        /// </summary>
        public string Currency { get; set; }
    }
}
