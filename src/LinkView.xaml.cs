namespace App
{
    using System.Windows.Controls;
    using System.Windows.Navigation;

    /// <summary>
    /// Interaction logic for LinkView.xaml
    /// </summary>
    public sealed partial class LinkView : UserControl
    {
        public LinkView()
        {
            this.InitializeComponent();
            // All instances share one static application state, so every view binds to the same
            // object.
            this.DataContext = vm;
            // Each construction reassigns the message sender on that shared state.
            vm.MessageSender = LicenseViewModel.GetInstance().YouTubePlaylistVm;
        }

        private static ApplicationState vm = ApplicationState.GetInstance();

        /// <summary>
        /// Handles requests to navigate to another target.
        /// </summary>
        private void WebLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Hands the link to the shell so it opens in the default browser instead of inside the
            // frame.
            System.Diagnostics.Process.Start(e.Uri.ToString());
            e.Handled = true;
        }
    }
}
