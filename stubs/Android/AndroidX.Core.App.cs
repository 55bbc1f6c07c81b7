// Stands in for Android: NotificationCompat.Builder of AndroidX Core (Xamarin.AndroidX.Core), which
// the Android head (TalteNor.Droid) builds its notifications with.
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace AndroidX.Core.App
{
	[Register ("androidx/core/app/NotificationCompat", DoNotGenerateAcw = true)]
	public partial class NotificationCompat : Java.Lang.Object
	{
		protected NotificationCompat (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register ("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
		public partial class Builder : Java.Lang.Object
		{
			readonly string channelId;
			int smallIcon;
			string? title;
			string? text;
			PendingIntent? contentIntent;

			public Builder (Context context, string channelId)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.channelId = channelId;
			}

			/// <summary>The large icon given, if any.</summary>
			public Bitmap? LargeIcon { get; private set; }

			public bool AutoCancel { get; private set; }

			public Builder SetSmallIcon (int icon)
			{
				smallIcon = icon;
				return this;
			}

			public Builder SetContentTitle (string? title)
			{
				this.title = title;
				return this;
			}

			public Builder SetContentText (string? text)
			{
				this.text = text;
				return this;
			}

			public Builder SetAutoCancel (bool autoCancel)
			{
				AutoCancel = autoCancel;
				return this;
			}

			public Builder SetContentIntent (PendingIntent? intent)
			{
				contentIntent = intent;
				return this;
			}

			public Builder SetLargeIcon (Bitmap? icon)
			{
				LargeIcon = icon;
				return this;
			}

			/// <summary>
			/// AutoCancel and LargeIcon stay on the builder and never reach the built notification,
			/// while AndroidX's Build puts the auto-cancel flag and the large icon into the
			/// notification it returns.
			/// </summary>
			public Notification Build ()
			{
				var n = new Notification { ChannelId = channelId, Icon = smallIcon, ContentIntent = contentIntent };
				n.Extras.PutString (Notification.ExtraTitle, title);
				n.Extras.PutString (Notification.ExtraText, text);
				return n;
			}
		}
	}
}
