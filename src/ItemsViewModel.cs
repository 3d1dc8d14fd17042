namespace App
{
    /// <summary>
    /// The view model of one playlist page: it hands the page the shared playlist view model and
    /// the log-in command.
    /// </summary>
    internal sealed class ItemsViewModel
    {
        private readonly PlaylistViewModel playlist = PlaylistViewModel.GetInstance();
        private readonly RelayCommand loginCommand;

        /// <summary>
        /// Loads the saved credentials into the shared playlist view model.
        /// </summary>
        public ItemsViewModel()
        {
            playlist.LoadCredentials();
            loginCommand = new RelayCommand(Login);
        }

        public PlaylistViewModel Playlist
        {
            get { return playlist; }
        }

        public RelayCommand LoginCommand
        {
            get { return loginCommand; }
        }

        /// <summary>
        /// Saves the entered credentials and lets a playlist be created once they are valid.
        /// </summary>
        private void Login()
        {
            playlist.IsLoginClicked = true;
            playlist.SaveCredentials();
            playlist.CanCreatePlaylist = playlist.CanCreatePlaylistNow();
        }
    }
}
