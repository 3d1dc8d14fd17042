/*
 * Holds one video entry for data binding: its id, title, URL, status, selection state and whether
 * it can be deleted. Each property raises a change notification through the base class when it is
 * assigned. An item is built either from a SongData record or from an explicit id and title. Both
 * constructors make it deletable and leave the URL and status null. Container stores no reference;
 * it returns PlaylistViewModel.GetInstance() on every read.
 */
namespace App
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    internal sealed class VideoItem : NotifyPropertyChangedBase
    {
        private string videoID;
        private bool isSelected;
        private string videoTitle;
        private string videoUrl;
        private string status;
        private bool canDelete;

        /// <summary>
        /// Only Title and VideoId are read from the song; passing null throws a
        /// NullReferenceException when Title is accessed.
        /// </summary>
        public VideoItem(SongData song)
        {
            this.VideoTitle = song.Title;
            this.VideoID = song.VideoId;
            this.CanDelete = true;
        }

        public VideoItem(string myVideoId, string title)
        {            
            this.VideoTitle = title;
            this.VideoID = myVideoId;            
            this.CanDelete = true;
        }

        #region Public Properties

        public string VideoID
        {
            get
            {
                return this.videoID;
            }
            set
            {
                this.videoID = value;
                // The notification fires on every assignment, even when the new value equals the
                // old one.
                this.RaisePropertyChanged("VideoID");
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                this.RaisePropertyChanged("IsSelected");
            }
        }

        public string VideoTitle
        {
            get
            {
                return this.videoTitle;
            }
            set
            {
                this.videoTitle = value;
                this.RaisePropertyChanged("VideoTitle");
            }
        }

        public string VideoUrl
        {
            get
            {
                return this.videoUrl;
            }
            set
            {
                this.videoUrl = value;
                this.RaisePropertyChanged("VideoUrl");
            }
        }

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
                this.RaisePropertyChanged("Status");
            }
        }

        public bool CanDelete
        {
            get
            {
                return this.canDelete;
            }
            set
            {
                this.canDelete = value;
                this.RaisePropertyChanged("CanDelete");
            }
        }

        internal PlaylistViewModel Container { get { return PlaylistViewModel.GetInstance(); } }

        #endregion
    }
}
