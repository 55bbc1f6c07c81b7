// Stands in for the Com.Example.Inforwafwrapper.Inforwafwrapperbinding binding (a wrapper around the
// AWS WAF mobile SDK's token provider), which the tree does not hold. There is no WAF service here:
// the token is a random string made on this machine, given to the callback when the wrapper is
// configured and each time it is refreshed.
using System;
using System.Security.Cryptography;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Example.Inforwafwrapper.Inforwafwrapperbinding
{
	public partial class DorverenWafWrapper : Java.Lang.Object
	{
		static readonly object gate = new object ();
		static IOnTokenChangedCallback? callback;
		static string? token;

		DorverenWafWrapper ()
		{
		}

		/// <summary>Keeps the callback and gives it a first token.</summary>
		public static void ConfigureWaf (string applicationIntegrationUrl, string domainName, Context context, IOnTokenChangedCallback tokenCallback)
		{
			lock (gate)
				callback = tokenCallback;
			RefreshToken ();
		}

		/// <summary>A new token, also given to the callback; null before ConfigureWaf.</summary>
		public static string? RefreshToken ()
		{
			IOnTokenChangedCallback? cb;
			string t;
			lock (gate) {
				if (callback == null)
					return null;
				cb = callback;
				token = t = Convert.ToBase64String (RandomNumberGenerator.GetBytes (48));
			}
			cb.OnTokenChanged (t);
			return t;
		}

		/// <summary>The last token made, or null before ConfigureWaf.</summary>
		public static string? CurrentToken ()
		{
			lock (gate)
				return token;
		}
	}

	public partial interface IOnTokenChangedCallback : IJavaObject, IJavaPeerable
	{
		void OnTokenChanged (string token);
		void OnWafError (string error);
	}
}
