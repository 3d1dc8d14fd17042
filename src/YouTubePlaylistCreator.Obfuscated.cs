namespace App
{
    /// <summary>
    /// Raised with the sender and details when the shown page changes.
    /// </summary>
    public delegate void PageChangedHandler(object sender, PageChangedEventArgs args);

    /// <summary>
    /// Raised with the sender and details when a list entry changes.
    /// </summary>
    public delegate void EntryChangedHandler(object sender, EntryChangedEventArgs args);
}
