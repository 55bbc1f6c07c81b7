using Android.Views.InputMethods;
using TalteNor.Interfaces;
using Xamarin.Essentials;

namespace TalteNor.Droid
{
	public class KeyboardService : IKeyboardService
	{
		/// <summary>
		/// Hides the soft keyboard of the current activity; any failure, such as no current
		/// activity, is ignored.
		/// </summary>
		public void CloseKeyboard()
		{
			try
			{

			
				var inputMethodManager = InputMethodManager.FromContext(Platform.CurrentActivity.ApplicationContext);
				inputMethodManager.HideSoftInputFromWindow(Platform.CurrentActivity.Window.DecorView.WindowToken, HideSoftInputFlags.NotAlways);
			}
			catch
			{
				// unsure if this can fail, but no need to bomb if it does.
			}
		}
	}
}
