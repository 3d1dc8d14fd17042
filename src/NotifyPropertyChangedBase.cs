/*
 * Base for view models whose setters call RaisePropertyChanged so bindings refresh; nothing is
 * raised while no handler is subscribed.
 */
using System.ComponentModel;

namespace App
{
	public class NotifyPropertyChangedBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string info)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
	}
}
