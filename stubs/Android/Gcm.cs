// Stand-in for Google's GCM service on the device, which PushSharp's client reaches through the
// Android stand-in: it hands out registration ids (the same id again for the same app and
// senders) and delivers registration results and messages to the app as broadcasts.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace Android
{
	internal static class Gcm
	{
		public const string Register = "com.google.android.c2dm.intent.REGISTER";
		public const string Registration = "com.google.android.c2dm.intent.REGISTRATION";
		public const string Receive = "com.google.android.c2dm.intent.RECEIVE";

		public static void Handle(Device device, Intent request)
		{
			var app = request.GetStringExtra("app");
			var reply = new Intent(Registration);
			if (request.Action == Register)
			{
				var hash = SHA256.HashData(Encoding.UTF8.GetBytes(app + "|" + request.GetStringExtra("sender")));
				reply.PutExtra("registration_id", "APA91" + Convert.ToHexString(hash).Substring(0, 24));
			}
			else
				reply.PutExtra("unregistered", app);
			device.SendBroadcast(reply);
		}

		/// <summary>
		/// Delivers a message with the given extras: a word with "=" starts one, other words go on
		/// its value ("alert=Vote today").
		/// </summary>
		public static void Push(Device device, IEnumerable<string> words)
		{
			var message = new Intent(Receive);
			string key = null;
			foreach (var word in words)
			{
				if (word.Contains('='))
				{
					key = word.Substring(0, word.IndexOf('='));
					message.PutExtra(key, word.Substring(key.Length + 1));
				}
				else if (key != null)
					message.PutExtra(key, message.GetStringExtra(key) + " " + word);
			}
			device.SendBroadcast(message);
		}
	}
}
