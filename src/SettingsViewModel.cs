/*
 * Holds the AddLeadingIndex setting for binding and raises a change notification whenever it is
 * set. GetInstance creates one instance on first call and returns it afterwards, so SettingsPage
 * and any other caller share its value. NavigateCommand passes its parameter to Process.Start.
 */
using System;
using System.Diagnostics;

namespace App
{
	public sealed class SettingsViewModel : NotifyPropertyChangedBase
	{
		internal bool addLeadingIndex = false;
		private static SettingsViewModel _instance;

		public bool AddLeadingIndex
		{
			get { return addLeadingIndex; }
			set
			{
				addLeadingIndex = value;
				RaisePropertyChanged("AddLeadingIndex");
			}
		}

		public RelayCommand NavigateCommand
		{
			get
			{
				return new RelayCommand(p => Process.Start(p as String))
				{
					UpdateCanExecuteOnPropertyChanged = this
				};
			}
		}

		internal static SettingsViewModel GetInstance()
		{
			if (_instance == null)
			{
				_instance = new SettingsViewModel();
			}
			return _instance;
		}
	}
}
