// Stand-in for PushSharp's Android client (PushSharp.Client), which no registry serves. It asks
// the device's GCM stand-in (stubs/Android/Gcm.cs) for registration, keeps the id it is given in
// the personal folder, and hands GCM's broadcasts to the app's push service.
using System;
using System.IO;
using Android.App;
using Android.Content;

namespace PushSharp.Client
{
	public static class PushClient
	{
		public static void Register(Context context, string[] senderIds)
		{
			var intent = new Intent("com.google.android.c2dm.intent.REGISTER");
			intent.PutExtra("app", context.PackageName);
			intent.PutExtra("sender", string.Join(",", senderIds));
			context.StartService(intent);
		}

		public static void UnRegister(Context context)
		{
			var intent = new Intent("com.google.android.c2dm.intent.UNREGISTER");
			intent.PutExtra("app", context.PackageName);
			context.StartService(intent);
		}

		/// <summary>The id GCM gave, or "" when not registered.</summary>
		public static string GetRegistrationId(Context context)
		{
			return File.Exists(Store) ? File.ReadAllText(Store) : "";
		}

		internal static void SetRegistrationId(string registrationId)
		{
			if (registrationId == null)
				File.Delete(Store);
			else
				File.WriteAllText(Store, registrationId);
		}

		private static string Store
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "gcm_registration_id"); }
		}
	}

	/// <summary>Hands each GCM broadcast to the app's push service.</summary>
	public abstract class PushHandlerBroadcastReceiverBase<TService> : BroadcastReceiver where TService : PushHandlerServiceBase
	{
		public override void OnReceive(Context context, Intent intent)
		{
			context.StartService(intent.SetClass(context, typeof(TService)));
		}
	}

	public abstract class PushHandlerServiceBase : IntentService
	{
		protected PushHandlerServiceBase(params string[] senderIds)
		{
		}

		protected override void OnHandleIntent(Intent intent)
		{
			if (intent.Action == "com.google.android.c2dm.intent.RECEIVE")
				OnMessage(this, intent);
			else if (intent.GetStringExtra("registration_id") != null)
			{
				PushClient.SetRegistrationId(intent.GetStringExtra("registration_id"));
				OnRegistered(this, intent.GetStringExtra("registration_id"));
			}
			else if (intent.GetStringExtra("unregistered") != null)
			{
				var registrationId = PushClient.GetRegistrationId(this);
				PushClient.SetRegistrationId(null);
				OnUnRegistered(this, registrationId);
			}
		}

		protected abstract void OnRegistered(Context context, string registrationId);

		protected abstract void OnUnRegistered(Context context, string registrationId);

		protected abstract void OnMessage(Context context, Intent intent);

		protected virtual bool OnRecoverableError(Context context, string errorId)
		{
			return true;
		}

		protected abstract void OnError(Context context, string errorId);
	}
}
