namespace App
{
    /// <summary>
    /// Provides data for the RelayCommand.Executing event.
    /// </summary>
    public sealed class CancelCommandEventArgs : CommandEventArgs
    {
        /// <summary>
        /// Gets or sets being Cancel to true will stop the current parameter 
        /// from being operated upon in the RelayCommand.RunCommand method.
        /// </summary>
        public bool Cancel{ get; set; }
    }
}
