/*
 * Supplies the About page's title and a command that opens a fixed web address through the device.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace RangeFinder
{
	public class AboutViewModel : BaseViewModel
	{
		public AboutViewModel() : base(null)
		{
			Title = "About";
			OpenWebCommand = new Command(() => Device.OpenUri(new Uri("https://xamarin.com/platform")));
		}

		public ICommand OpenWebCommand { get; }
	}
}
