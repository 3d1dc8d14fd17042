using System;

namespace App
{
    /// <summary>
    /// A view model for this application.
    /// </summary>
    public sealed class ApplicationState : NotifyPropertyChangedBase
    {
        private string _userEmail;
        private RelayCommand _navigateCommand;
        private static ApplicationState _instance;
        /// <summary>
        /// These initial values are read from AppSettings once, when the instance is built. Later
        /// changes there are not picked up.
        /// </summary>
        private string _username = AppSettings.UserName;
        private string _version = AppSettings.Version;

        /// <summary>
        /// The username tied to this instance.
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set
            {
                _username = value;
                // PropertyChanged is raised on every set, even when the value is unchanged.
                base.RaisePropertyChanged(StringResources.ReadString(4561));
            }
        }

        /// <summary>
        /// This user's email address.
        /// </summary>
        public string UserEmail
        {
            get { return _userEmail; }
            set
            {
                _userEmail = value;
                base.RaisePropertyChanged(StringResources.ReadString(4578));
            }
        }

        /// <summary>
        /// The exposed version property.
        /// </summary>
        public string Version
        {
            get { return _version; }
            set
            {
                _version = value;
                base.RaisePropertyChanged(StringResources.ReadString(4709));
            }
        }

        /// <summary>
        /// The playlist view model that messages are sent to.
        /// </summary>
        internal PlaylistViewModel MessageSender { get; set; }

        /// <summary>
        /// This command opens the link passed as its parameter.
        /// </summary>
        public RelayCommand NavigateCommand
        {
            get
            {
                // The command is created on first access and then reused, so its initial
                // can-execute state is read only once.
                return _navigateCommand
                 ?? (_navigateCommand = new RelayCommand(new Action<object>(Navigate), ResourceData.ReadInt32(1420) != 0));
            }
        }

        /// <summary>
        /// The action method for NavigateCommand.
        /// </summary>
        /// <param name="param"></param>
        private void Navigate(object param)
        {
            // A parameter that is not a string reaches Process.Start as null.
            System.Diagnostics.Process.Start(param as string);
        }

        /// <summary>
        /// Returns the shared instance, creating it on first use.
        /// </summary>
        internal static ApplicationState GetInstance()
        {
            // Every call after the first returns the same object.
            if (_instance == null)
            {
                _instance = new ApplicationState();
            }
            return _instance;
        }
    }
}
