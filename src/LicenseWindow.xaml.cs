using System.Windows;
using SoftActivate.Licensing;

namespace App
{
	/// <summary>
	/// Interaction logic for LicenseWindow.xaml
	/// </summary>
	public sealed partial class LicenseWindow : Window
	{
		private static LicenseViewModel vm = LicenseViewModel.GetInstance();

		public LicenseWindow()
		{
			InitializeComponent();
			DataContext = vm;
			licenseTypesBox.ItemsSource = AppSettings.GetLicenseTypes();
		}

		/// <summary>
		/// Asks the licensing client to activate the entered key and shows its answer.
		/// </summary>
		private void OnActivateClicked(object sender, RoutedEventArgs e)
		{
			if (vm.licensingClient == null)
			{
				vm.licensingClient = new LicensingClient();
			}
			vm.IsValidLicense = vm.licensingClient.Activate(vm.LicenseKey, out vm.statusMessage);
			statusTextBlock.Text = vm.statusMessage;
		}
	}
}
