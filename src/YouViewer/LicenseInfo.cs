/*
 * Serializable holder for license details; LicenseViewModel.BuildLicenseInfo fills it from the
 * view model's entered values.
 */
using System;

namespace YouViewer
{
	[Serializable]
	internal sealed class LicenseInfo
	{
		public string UserName { get; set; }
		public string UserEmail { get; set; }
		public string LicenseKey { get; set; }
		public string HardwareId { get; set; }
		public string ActivationKey { get; set; }
		public DateTime LicenseExpirationDate { get; set; }
	}
}
