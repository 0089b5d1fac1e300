/*
 * Handles cloud messaging for push notifications. A token refresh makes the instance-ID listener
 * start RegistrationIntentService, which fetches a token, drops a stale registration and registers
 * the device with the push service. MessageListenerService turns each incoming message into one
 * notification that opens the news list or the ticker.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Iid;
using Android.Gms.Gcm;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Media;
using System.Collections.Generic;

using Cynevio.WebServices;
using Cynevio.Utils;
using Cynevio.Services;
using Cynevio.Domains;
using Cynevio.Android.Views;
using Java.Lang;

using Newtonsoft.Json;

using System.Threading.Tasks;

namespace Cynevio.Android.Receivers
{
	[Service(Exported = false), IntentFilter(new[] { "com.google.android.gms.iid.InstanceID" })]
	class MyInstanceIDListenerService : InstanceIDListenerService
	{
		public override void OnTokenRefresh()
		{
			var intent = new Intent(this, typeof(RegistrationIntentService));
			StartService(intent);
		}
	}

	[Service(Exported = false)]
	class RegistrationIntentService : Cynevio.Services.MvxNativeService
	{
		IPushService m_PushService;

		public RegistrationIntentService() : base("RegistrationIntentService") { }

		/// <summary>
		/// OnHandleIntent uses m_PushService for both unregistering and registering, so it must be
		/// set through Init before an intent is handled.
		/// </summary>
		public void Init(IPushService PushService)
		{
			m_PushService = PushService;
		}

		protected async override void OnHandleIntent(Intent intent)
		{
			// Any failure in fetching the token or in the push calls is caught and ignored.
			try
			{
				var instanceID = InstanceID.GetInstance(this);
				var token = instanceID.GetToken(Constants.Google.Sender_Id, "GCM", null);

				// A stored device with a different token is unregistered first; with a matching
				// token nothing more happens.
				if (Settings.CurrentDevice != null)
				{
					if (token != Settings.CurrentDevice.Token)
						await CleanupOldRegistration();
				}

				// Registration runs only when no device is stored at this point, which after a
				// cleanup depends on what UnregisterDevice does to CurrentDevice.
				if (Settings.CurrentDevice == null)
					await SendRegistrationToAppServer(token);
			}
			catch (System.Exception e)
			{

			}
		}

		async Task CleanupOldRegistration()
		{
			await m_PushService.UnregisterDevice();
		}

		async Task SendRegistrationToAppServer(string token)
		{
			// The device subscribes to the news and ticker channels, joined with a comma.
			var device = new Device
			{
				Name = Build.Model,
				Token = token,
				Type = Device.TypeAndroid,
				Channel = string.Format("{0},{1}", Push.Channel_News, Push.Channel_Ticker)
			};

			await m_PushService.RegisterDevice(device);
		}
	}

	[Service(Exported = false), IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" })]
	public class MessageListenerService : GcmListenerService
	{
		public override void OnMessageReceived(string from, Bundle data)
		{
			try
			{
				var message = data.GetString("message");
				var sound = data.GetString("sound");
				var custom = data.GetString("custom");

				int notification_type = -1;
				int ref_id = -1;

				// Custom is JSON with integer fields "type" and "_ref"; without it both stay -1,
				// which ShowNotification routes to the plain news list.
				if (!string.IsNullOrEmpty(custom))
				{
					// If either key is missing the indexer throws, the catch below drops it, and
					// no notification is shown.
					Dictionary<string, int> myDeserializedObjList = (Dictionary<string, int>)JsonConvert.DeserializeObject(custom, typeof(Dictionary<string, int>));
					notification_type = myDeserializedObjList["type"];
					ref_id = myDeserializedObjList["_ref"];
				}

				ShowNotification(message, sound,notification_type, ref_id);
			}
			catch (System.Exception e)
			{
			}
		}

		void ShowNotification(string message, string sound, int type, int refId)
		{
			var notificationManager = (NotificationManager)GetSystemService(NotificationService);
		    // All earlier notifications of this app are removed first, so only the newest push
		    // stays visible.
		    notificationManager.CancelAll();

			Intent intent = null;

			// Type 0 opens the news list, adding the news id only when it is positive; type 1
			// opens the ticker; any other value, -1 included, opens the plain news list.
			switch (type)
			{
				case 0:
					intent = new Intent(this, typeof(NewsListView));

					if (refId > 0)
						intent.PutExtra(NewsListView.m_Intent_Extra_NewsID, refId);
					break;

				case 1:
					intent = new Intent(this, typeof(TickerView));
					break;
				default:
					intent = new Intent(this, typeof(NewsListView));
					break;
			}

			// NewTask is needed to start an activity from a service context.
			intent.AddFlags(ActivityFlags.NewTask);

			// UpdateCurrent: a pending intent kept from an earlier push gets this push's extras.
			var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

			global::Android.Net.Uri soundUri = null;

			// Only the sound name chemie.wav maps to the bundled raw sound; any other or missing
			// value uses the default notification sound.
			if (sound == "chemie.wav")
				soundUri = global::Android.Net.Uri.Parse(string.Format("android.resource://{0}/{1}", this.PackageName, Resource.Raw.chemie));
			else
				soundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);


			var notificationBuilder = new global::Android.Support.V4.App.NotificationCompat.Builder(this)
						.SetContentIntent(pendingIntent)
					.SetSmallIcon(Resource.Drawable.notification_icon)
					.SetTicker(message)
					.SetAutoCancel(true)
					.SetSound(soundUri)
						.SetContentTitle("SOLVIZA")
						.SetContentText(message)
						.Build();
			// The current milliseconds, truncated to int, give each push its own notification id.
			var notificationId = (int)JavaSystem.CurrentTimeMillis();
			notificationManager.Notify(notificationId, notificationBuilder);
		}
	}
}
