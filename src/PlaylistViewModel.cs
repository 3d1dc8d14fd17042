using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Windows;
using HtmlAgilityPack;

namespace App {
    /// <summary>
    /// Single shared view model: the constructor is private and every caller goes through
    /// GetInstance, so all views bind to the same list, title and credentials.
    /// </summary>
    internal sealed class PlaylistViewModel : NotifyPropertyChangedBase, IDataErrorInfo {
        #region Constructors
        private PlaylistViewModel() {
            _songUrlToAdd = string.Empty;
            _playListTitle = string.Empty;

            _canAddSongUrl = true;
            _songProgressBarVisibility = Visibility.Hidden;
            _playlistLinkVisibility = Visibility.Hidden;

            AddURL2PlaylistCommand = new RelayCommand(StartPlayListInsertion, true);
        }
        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private static PlaylistViewModel _instance = null;

        /// <summary>
        /// Lazily creates the one instance on first call. There is no locking, so this relies on
        /// being called from the UI thread only.
        /// </summary>
        public static PlaylistViewModel GetInstance() {
            if (_instance == null) {
                _instance = new PlaylistViewModel();
            }
            return _instance;
        }

        #region Properties
        /// <summary>
        /// The list is static, so it outlives any replacement of the instance and is the same
        /// collection every binding sees unless the SongList setter swaps it.
        /// </summary>
        static private ObservableCollection<VideoItem> _songList =
            new ObservableCollection<VideoItem>();

        /// <summary>
        /// Gets or sets the song list.
        /// </summary>
        /// <value>
        /// The song list.
        /// </value>
        public ObservableCollection<VideoItem> SongList {
            get {
                return _songList; 
            }
            set {
                // Change is raised only when a different collection reference is assigned;
                // reassigning the same collection stays silent, and edits inside it are reported
                // by the collection itself.
                bool changed = false;

                if (_songList != value) {
                    changed = true;
                }

                _songList = value;

                if (changed && PropertyChanged != null) {
                    //flag to redraw GUI
                    PropertyChanged(this, new PropertyChangedEventArgs("SongList"));
                }
            }
        }

        private string _songUrlToAdd = string.Empty;
        /// <summary>
        /// Gets or sets the song URL to add.
        /// </summary>
        /// <value>
        /// The song URL to add.
        /// </value>
        public string SongUrlToAdd {
            get { return _songUrlToAdd; }
            set {
                if (_songUrlToAdd == value) {
                    return;
                }
                _songUrlToAdd = value;
                RaisePropertyChanged("SongUrlToAdd");
            }
        }

        string _playListTitle = string.Empty;
        /// <summary>
        /// Gets or sets the name of the playlist.
        /// </summary>
        /// <value>
        /// The name of the playlist.
        /// </value>
       public string PlayListTitle {
            get { return _playListTitle; }
            set {
                if (_playListTitle == value) {
                    return;
                }
                _playListTitle = value;
                RaisePropertyChanged("PlayListTitle");
            }
        }


        private RelayCommand _updateCommand;
        public RelayCommand UpdateCommand {
            get {

                return _updateCommand ?? (_updateCommand = new RelayCommand(() => UpdateChecker.CheckForUpdates(), true));
            }

        }

        private RelayCommand _navigateCommand;
        public RelayCommand NavigateCommand {
            get {

                return _navigateCommand ?? (_navigateCommand = new RelayCommand(b => ExternalNav.NavigateToBrowser(b as string), true));
            }

        }

        private string _userName;

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName {
            get { return _userName; }
            set {
                if (_userName != value) {
                    _userName = value;
                    RaisePropertyChanged("UserName");
                }
            }
        }

        private string _password;

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password {
            get { return _password; }
            set {
                if (_password != value) {
                    _password = value;
                    RaisePropertyChanged("Password");
                }
            }
        }

        string _clientSecret;

        /// <summary>
        /// Gets or sets the client secret.
        /// </summary>
        /// <value>
        /// The client secret.
        /// </value>
        public string ClientSecret {
            get { return _clientSecret; }
            set {
                if (_clientSecret != value) {
                    _clientSecret = value;
                    RaisePropertyChanged("ClientSecret");
                }
            }
        }

        /// <summary>
        /// No error is given for the object as a whole.
        /// </summary>
        public string Error {
            get { return null; }
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified column name.
        /// </summary>
        /// <value>
        /// The <see cref="System.String"/>.
        /// </value>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public string this[string columnName] {
            get {
                if (columnName == "UserName") {
                    if (string.IsNullOrEmpty(UserName)) {
                        return "User name is required.";
                    }
                    return null;
                }

                if (columnName == "ClientSecret") {
                    if (string.IsNullOrEmpty(ClientSecret)) {
                        return "Client Secret is required.";
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Both user name and client secret must be present and the secret must pass
        /// CredentialStore's check; one failure is enough to return false.
        /// </summary>
        public bool CanCreatePlaylistNow() {
            bool canCreate = true;

            if (string.IsNullOrEmpty(UserName) ||
                string.IsNullOrEmpty(ClientSecret)) {
                canCreate = false;
            }

            if (!CredentialStore.IsValidSecret(ClientSecret)) {
                canCreate = false;
            }

            return canCreate;
        }

        /// <summary>
        /// Removing songs is only possible once a PlaylistID has been set.
        /// </summary>
        public bool CanRemoveSongs() {
            bool canRemove = true;

            if (string.IsNullOrEmpty(PlaylistID)) {
                canRemove = false;
            }

            return canRemove;
        }

        /// <summary>
        /// Saves the current user name and secret to CredentialStore.
        /// </summary>
        public void SaveCredentials() {
            CredentialStore.StoreUserName(UserName);
            CredentialStore.StoreClientSecret(ClientSecret);
        }

        private bool _IsLoginClicked = false;
        /// <summary>
        /// Gets a value indicating whether this instance is login clicked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is login clicked; otherwise, <c>false</c>.
        /// </value>
        public bool IsLoginClicked {
            get { return _IsLoginClicked; }
            set {
                _IsLoginClicked = value;
                RaisePropertyChanged("IsLoginClicked");
            }
        }

        private bool _canClearAll = false;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PlaylistViewModel"/> can clear all.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this can clear all; otherwise, <c>false</c>.
        /// </value>
        public bool CanClearAll {
            get {
                return _canClearAll;
            }
            set {
                _canClearAll = value;
                RaisePropertyChanged("CanClearAll");
            }
        }

        private bool _canCreatePlaylist = false;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PlaylistViewModel"/> can create playlist.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this can create playlist; otherwise, <c>false</c>.
        /// </value>
        public bool CanCreatePlaylist {
            get { return _canCreatePlaylist; }
            set {
                _canCreatePlaylist = value;
                RaisePropertyChanged("CanCreatePlaylist");
            }
        }

        private bool _canAddSongUrl = true;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PlaylistViewModel"/> can add song URL.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this can add song URL; otherwise, <c>false</c>.
        /// </value>
        public bool CanAddSongUrl {
            get { return _canAddSongUrl; }
            set {
                _canAddSongUrl = value;
                RaisePropertyChanged("CanAddSongUrl");
            }
        }

        bool _needClearCommittedPlaylist = false;

        /// <summary>
        /// Gets or sets a value indicating whether [need clear committed playlist].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [need clear committed playlist]; otherwise, <c>false</c>.
        /// </value>
         public bool NeedClearCommittedPlaylist {
            get {
                return _needClearCommittedPlaylist; 
            }
            set {
                _needClearCommittedPlaylist = value;
                RaisePropertyChanged("NeedClearCommittedPlaylist");
            }

        }

        private Visibility _songProgressBarVisibility = Visibility.Hidden;

        /// <summary>
        /// Gets or sets the song progress bar visibility.
        /// </summary>
        /// <value>
        /// The song progress bar visibility.
        /// </value>
        public Visibility SongProgressBarVisibility {
            get {
                return _songProgressBarVisibility;
            }
            set {
                _songProgressBarVisibility = value;
                RaisePropertyChanged("SongProgressBarVisibility");
            }
        }


        private Visibility _playlistLinkVisibility = Visibility.Hidden;

        /// <summary>
        /// Gets or sets the playlist link visibility.
        /// </summary>
        /// <value>
        /// The playlist link visibility.
        /// </value>
        public Visibility PlaylistLinkVisibility {
            get { return _playlistLinkVisibility; }
            set {
                _playlistLinkVisibility = value;
                RaisePropertyChanged("PlaylistLinkVisibility");
            }
        }

        private string _playlistID;
        /// <summary>
        /// Gets or sets the playlist ID.
        /// </summary>
        /// <value>
        /// The playlist ID.
        /// </value>
        public string PlaylistID {
            get { return _playlistID; }
            set {
                if (_playlistID != value) {
                    _playlistID = value;
                    RaisePropertyChanged("PlaylistID");
                }
            }
        }

        /// <summary>
        /// Loads the saved credentials into the bound properties, raising change notifications for
        /// each.
        /// </summary>
        internal void LoadCredentials() {
            UserName = CredentialStore.Current.UserName;
            ClientSecret = CredentialStore.Current.ClientSecret;
        }

        private RelayCommand _AddURL2PlaylistCommand;

        /// <summary>
        /// Gets the add URL2 playlist command.
        /// </summary>
        /// <value>
        /// The add URL2 playlist command.
        /// </value>
        public RelayCommand AddURL2PlaylistCommand {
            get { return _AddURL2PlaylistCommand; }
            private set { _AddURL2PlaylistCommand = value; }
        }

        #endregion

        /// <summary>
        /// Adds a video to the shared list, or moves an existing one to the end, keyed on
        /// VideoID. A null item is ignored.
        /// </summary>
        private void AddOrMoveVideo(VideoItem songModel) {
            if (songModel == null) {
                return;
            }

            // Looks for an item that already has the same VideoID. FirstOrDefault gives null
            // when none match, and IndexOf(null) then returns -1, so the item is treated as new.
            int indexOfData = SongList.IndexOf(SongList.Where(s => s.VideoID == songModel.VideoID).FirstOrDefault());

            // A duplicate is not added again; the existing entry is moved to the end, so the list
            // order follows the most recent arrival. For example, with three items and a match at
            // index 0, Move(0, 2) shifts it to the last slot.
            if (indexOfData > -1) {
                SongList.Move(indexOfData, SongList.Count - 1);
                return;
            }

            SongList.Add(songModel);
        }

        /// <summary>
        /// Starts the playlist insertion.
        /// </summary>
        private async void StartPlayListInsertion() {
            // The source link is read from the clipboard, not from SongUrlToAdd, so this command
            // always acts on whatever text was last copied.
            string copiedText = Clipboard.GetText(TextDataFormat.Text);
            String playlistId = YoutubeFunctions.GetFullPlaylistId(copiedText);
            // The title shows the parsed id at once, so on the early-exit paths below the user
            // still sees what was read.
            PlayListTitle = playlistId;

            // Anything that does not begin with "PL" is rejected here with a warning and nothing
            // is listed.
            if (string.IsNullOrWhiteSpace(playlistId) ||
                !playlistId.StartsWith("PL")) {

                DialogHandle.ShowMessage(string.Concat("Playlist not found:", playlistId), "CheckForPlaylistExistence", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // A list left from an earlier committed playlist is emptied before the new videos are
            // loaded, and the flag is reset so the next run keeps adding to the list.
            if (NeedClearCommittedPlaylist) {
                SongList.Clear();
                NeedClearCommittedPlaylist = false;
            }

            int insertedNo = 0;
            string listId = string.Empty;

            // The copied link is URL-decoded and then HTML-decoded before its query is read.
            NameValueCollection query = HttpUtility.ParseQueryString(new Uri(HttpUtility.HtmlDecode(HttpUtility.UrlDecode(copiedText))).Query);

            // The playlist request runs only when the query holds the expected key; otherwise
            // insertedNo stays 0 and the fallback below handles the link.
            if (UrlHelper.TryGetValue(query, StringResources.ReadString(43273), ref listId)) {
                try {
                    List<SongData> playListItem =
                        await YoutubeFunctions.GetPlaylistItemsAsync(listId == StringResources.ReadString(46395) ? playlistId : string.Concat(AppSettings.listUrl, listId));

                    // insertedNo counts items received, including any that turn out to be
                    // duplicates and are only moved.
                    foreach (SongData item in playListItem) {
                        insertedNo = insertedNo + 1;
                        AddOrMoveVideo(new VideoItem(item));
                    }
                } catch (Exception) { }
            }

            string title = string.Empty;
            string playid = string.Empty;

            // Fewer than five received items is treated as a link to one video rather than a
            // playlist, and the single-video lookup is tried.
            if (insertedNo < 5) {
                if (!GoogleSearchHelper.TryGetPlayId(playlistId, out playid)) {
                    // When no play id can be found, a suffix is added to the title and the
                    // single-video lookup is skipped.
                    PlayListTitle = string.Concat(PlayListTitle, StringResources.ReadString(46400));
                } else {
                    try {
                        IEnumerable<HtmlNode> nodes = GoogleSearchHelper.BuildItemsFromPlayId(playid, isSoloPlaylist: true);

                        // First throws when no node matches, and the catch below then adds the
                        // same suffix to the title as when no play id is found.
                        HtmlNode first = nodes.First(IsTitleNode);

                        title = first.InnerText;
                        // The video id is the part of playid after a fixed offset read from
                        // resources; a shorter playid throws and is told the same way.
                        string videoId = playid.Substring(ResourceData.ReadInt32(6000));

                        AddOrMoveVideo(new VideoItem(videoId, title));
                    } catch (Exception) {
                        PlayListTitle = string.Concat(PlayListTitle, StringResources.ReadString(46400));
                    }
                }
            }

            // Clearing and playlist creation are switched on only when something is listed. They
            // are never switched off here, so an empty result leaves them as they were.
            if (SongList.Count > 0) {
                CanClearAll = true;
                CanCreatePlaylist = true;
            }
        }

        /// <summary>
        /// Matches a node by a node type and a tree depth, both read from resource data.
        /// </summary>
        private static bool IsTitleNode(HtmlNode s) {
            return (int)s.NodeType == ResourceData.ReadInt32(856) && s.Depth == ResourceData.ReadInt32(860);
        }
    }
}
