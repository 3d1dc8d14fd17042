namespace App
{
    /// <summary>
    /// One video of a playlist: its id and its title.
    /// </summary>
    internal sealed class SongData
    {
        public string Title { get; set; }

        public string VideoId { get; set; }
    }
}
