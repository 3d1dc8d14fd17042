using System;
using System.Windows;
using System.Windows.Controls;

namespace App
{
	/// <summary>
	/// Interaction logic for AboutView.xaml
	/// </summary>
	public sealed partial class AboutView : UserControl
	{
		private string licensePath;
		private static LicenseViewModel vm = LicenseViewModel.GetInstance();

		public AboutView()
		{
			InitializeComponent();
			DataContext = vm;
			// Each new view overwrites the shared view model's UserName and Version with the
			// current AppSettings values.
			vm.UserName = AppSettings.UserName;
			vm.Version = AppSettings.Version;
		}

		public string LicensePath
		{
			get { return licensePath; }
			set { licensePath = value; }
		}

		/// <summary>
		/// Event when the user clicks to activate the product
		/// </summary>
		private void OnOpenLicenseForm(object sender, RoutedEventArgs e)
		{
			var licenseWindow = new LicenseWindow();
			// ShowDialog blocks this view until the license window closes.
			licenseWindow.ShowDialog();
		}

		/// <summary>
		/// Launch the associated URL
		/// </summary>
		private void WebLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
		{
			// Opens the link with the system's default handler; marking the event handled stops
			// further navigation handling.
			System.Diagnostics.Process.Start(e.Uri.AbsoluteUri);
			e.Handled = true;
		}
	}
}
