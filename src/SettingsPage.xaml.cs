/*
 * Settings panel bound to the shared SettingsViewModel: the constructor loads the saved
 * AddLeadingIndex into the view model, and the apply handler writes the view model's value back
 * and saves it, so a change persists only after apply.
 */
using System.Windows;
using System.Windows.Controls;

namespace App
{
	/// <summary>
	/// Interaction logic for SettingsPage.xaml
	/// </summary>
	public sealed partial class SettingsPage : UserControl
	{
		private bool addLeadingIndex = false;
		/// <summary>
		/// Static, so every SettingsPage binds to the same view model.
		/// </summary>
		private static SettingsViewModel vm = SettingsViewModel.GetInstance();

		public SettingsPage()
		{
			InitializeComponent();
			DataContext = vm;
			vm.AddLeadingIndex = Properties.Settings.Default.AddLeadingIndex;
		}

		public bool AddLeadingIndex
		{
			get { return addLeadingIndex; }
			set { addLeadingIndex = value; }
		}

		private void OnApplySettingsClicked(object sender, RoutedEventArgs e)
		{
			Properties.Settings.Default.AddLeadingIndex = vm.AddLeadingIndex;
			Properties.Settings.Default.Save();
			e.Handled = true; //ignore the return key on the checkbox
		}
	}
}
