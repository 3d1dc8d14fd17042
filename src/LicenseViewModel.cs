/*
 * View model for the license and about screens: each public property setter stores its value and
 * raises a change notification so bound controls update. GetInstance hands out one shared
 * instance, which AboutView uses as its data context. BuildLicenseInfo packs the entered values
 * into a LicenseInfo once all required fields are filled. The converters below format the
 * expiration date as whole days remaining, invert a boolean, and prefix the serial number for
 * display.
 */
using System;
using System.Diagnostics;
using System.Windows.Data;
using SoftActivate.Licensing;
using YouViewer;

namespace App
{
	public sealed class LicenseViewModel : NotifyPropertyChangedBase
	{
		internal LicensingClient licensingClient;
		internal bool isValidLicense;
		string mUserName;
		string mUserEmail;
		string mLicenseKey;
		string mHardwareId;
		string mActivationKey;
		/// <summary>
		/// Stays DateTime.MinValue until set, which ExpirationDateConverter shows as an empty
		/// string because the difference from now is negative.
		/// </summary>
		DateTime mLicenseExpirationDate;
		private static LicenseViewModel _instance;
		internal string statusMessage = "";
		/// <summary>
		/// Starts from AppSettings.Version, so Version can be read before anything sets it.
		/// </summary>
		private string mVersion = AppSettings.Version;

		public bool IsValidLicense
		{
			get { return isValidLicense; }
			set
			{
				isValidLicense = value;
				RaisePropertyChanged("IsValidLicense");
			}
		}
		public string UserName
		{
			get { return mUserName; }
			set
			{
				mUserName = value;
				RaisePropertyChanged("UserName");
			}
		}
		public string UserEmail
		{
			get { return mUserEmail; }
			set
			{
				mUserEmail = value;
				RaisePropertyChanged("UserEmail");
			}
		}
		public string LicenseKey
		{
			get { return mLicenseKey; }
			set
			{
				mLicenseKey = value;
				RaisePropertyChanged("LicenseKey");
			}
		}
		public string HardwareId
		{
			get { return mHardwareId; }
			set
			{
				mHardwareId = value;
				RaisePropertyChanged("HardwareId");
			}
		}
		public string ActivationKey
		{
			get { return mActivationKey; }
			set
			{
				mActivationKey = value;
				RaisePropertyChanged("ActivationKey");
			}
		}

		public DateTime LicenseExpirationDate
		{
			get { return mLicenseExpirationDate; }
			set
			{
				mLicenseExpirationDate = value;
				RaisePropertyChanged("LicenseExpirationDate");
			}
		}

		public string Version
		{
			get { return mVersion; }
			set
			{
				mVersion = value;
				RaisePropertyChanged("Version");
			}
		}

		/// <summary>
		/// The shared playlist view model.
		/// </summary>
		internal PlaylistViewModel YouTubePlaylistVm
		{
			// Fetched from PlaylistViewModel.GetInstance on every read; this class keeps no
			// reference of its own.
			get { return PlaylistViewModel.GetInstance(); }
		}

		public RelayCommand NavigateCommand
		{
			get
			{
				// A new command is built on every read; its action passes the parameter, cast with
				// as, to Process.Start, so a non-string parameter arrives as null.
				return new RelayCommand(p => Process.Start(p as String))
				{
					UpdateCanExecuteOnPropertyChanged = this
				};
			}
		}

		/// <summary>
		/// Creates the instance on the first call and returns that same object afterwards, so every
		/// caller shares its property values.
		/// </summary>
		internal static LicenseViewModel GetInstance()
		{
			if (_instance == null)
			{
				_instance = new LicenseViewModel();
			}
			return _instance;
		}

		/// <summary>
		/// Returns null unless ActivationKey, UserName, UserEmail, LicenseKey and HardwareId are
		/// all non-empty; otherwise copies UserName, UserEmail, LicenseKey, HardwareId and the
		/// expiration date into a new LicenseInfo.
		/// </summary>
		internal LicenseInfo BuildLicenseInfo()
		{
			LicenseInfo licenseInfo = new LicenseInfo();
			if (!string.IsNullOrEmpty(ActivationKey) && !string.IsNullOrEmpty(UserName))
			{
				if (!string.IsNullOrEmpty(UserEmail))
				{
					if (!string.IsNullOrEmpty(LicenseKey))
					{
						if (!string.IsNullOrEmpty(HardwareId))
						{
							licenseInfo.UserName = UserName;
							licenseInfo.UserEmail = UserEmail;
							licenseInfo.LicenseKey = LicenseKey;
							licenseInfo.HardwareId = HardwareId;
							licenseInfo.LicenseExpirationDate = LicenseExpirationDate;
							return licenseInfo;
						}
					}
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Formats the time remaining until the license expires
	/// </summary>
	[ValueConversion(typeof(DateTime), typeof(string))]
	public sealed class ExpirationDateConverter : IValueConverter
	{
		public object Convert(object value,
			Type targetType,
			object parameter,
			System.Globalization.CultureInfo culture)
		{
			// Unboxes directly, so a value that is not a DateTime, including null, throws.
			var dt = (DateTime)value;

			return GetFormatedTimeDifference(dt);
		}

		public object ConvertBack(object value,
			Type targetType,
			object parameter,
			System.Globalization.CultureInfo culture)
		{
			return "";
		}

		private static string GetFormatedTimeDifference(DateTime dateTime)
		{
			var timeSpan = (dateTime - DateTime.Now);
			// The cast truncates toward zero: 5.7 days left gives 5 and shows "5 days", 1.9 gives
			// "1 day", and 0.8 or any expired date gives 0, which shows nothing.
			var days = (int)timeSpan.TotalDays;
			if (days < 1)
				return "";
			if (days < 2)
				return "1 day";
			return String.Format("{0} days", days);
		}
	}

	/// <summary>
	/// Converts a boolean value for binding
	/// </summary>
	[ValueConversion(typeof(bool), typeof(bool))]
	public sealed class IdentityBoolConverter : IValueConverter
	{
		#region IValueConverter Member

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (targetType != typeof(bool))
				throw new InvalidOperationException("The target must be a boolean");

			// Returns the negation of the input, so true binds as false and false as true.
			return !(bool)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
		#endregion
	}

	/// <summary>
	/// Formats the license key appropriately for the UI
	/// </summary>
	[ValueConversion(typeof(string), typeof(string))]
	public sealed class StringFormatConverter : IValueConverter
	{
		public object Convert(object value,
			Type targetType,
			object parameter,
			System.Globalization.CultureInfo culture)
		{
			const string SerialNumberLineText = @"Serial number: ";
			// Concatenating a null value leaves just the prefix.
			return SerialNumberLineText + value;
		}

		public object ConvertBack(object value,
			Type targetType,
			object parameter,
			System.Globalization.CultureInfo culture)
		{
			return "";
		}
	}
}
