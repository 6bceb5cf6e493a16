// Part of the stand-in for Xamarin.Android's Mono.Android (see Device.cs): contexts, intents,
// bundles, receivers, resources and the small services the app asks for.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Views.InputMethods;

namespace Android.Content
{
	public class Context
	{
		public const string NotificationService = "notification";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";

		internal Context()
		{
		}

		public string PackageName
		{
			get { return Device.Current.PackageName; }
		}

		public Resources Resources
		{
			get { return new Resources(); }
		}

		public object GetSystemService(string name)
		{
			switch (name)
			{
				// This stub makes a new manager on each call, and any name other than these three
				// gives null, even ones Android serves. Android returns the context's cached
				// manager.
				case NotificationService: return new NotificationManager();
				case ConnectivityService: return new ConnectivityManager();
				case InputMethodService: return new InputMethodManager();
			}
			return null;
		}

		/// <summary>Activities start after the caller's current work, as on Android.</summary>
		public void StartActivity(Intent intent)
		{
			Device.Current.Post(() => Device.Current.Launch(intent));
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}

		public void StartService(Intent intent)
		{
			Device.Current.StartService(intent);
		}

		public void SendBroadcast(Intent intent)
		{
			Device.Current.SendBroadcast(intent);
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";

		private Bundle extras;

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		/// <summary>
		/// This stub ignores the context. Android takes the package name from it to build the
		/// component.
		/// </summary>
		public Intent(Context context, Type type)
		{
			Component = type;
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; private set; }
		public ActivityFlags Flags { get; private set; }
		internal Type Component { get; private set; }

		/// <summary>Null when the intent has no extras.</summary>
		public Bundle Extras
		{
			get { return extras; }
		}

		public Intent SetClass(Context context, Type type)
		{
			Component = type;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			(extras = extras ?? new Bundle()).Values[name] = value;
			return this;
		}

		public Intent PutExtra(string name, int value)
		{
			(extras = extras ?? new Bundle()).Values[name] = value;
			return this;
		}

		public string GetStringExtra(string name)
		{
			return extras == null ? null : extras.GetString(name);
		}

		public int GetIntExtra(string name, int defaultValue)
		{
			object value = null;
			return extras != null && extras.Values.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
		}
	}

	public abstract class BroadcastReceiver
	{
		public abstract void OnReceive(Context context, Intent intent);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Permission { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; private set; }
		public string[] Categories { get; set; }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1,
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		/// <summary>A drawable the app's resources name; a missing one fails as on Android.</summary>
		public Android.Graphics.Drawables.Drawable GetDrawable(int id)
		{
			Device.Current.ResourceFile("Drawable", id);
			return new Android.Graphics.Drawables.Drawable(Device.Current.ResourceName("Drawable", id));
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable
	{
		internal Drawable(string name)
		{
			Name = name;
		}

		internal string Name { get; private set; }
	}
}

namespace Android.OS
{
	public class Bundle
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public ICollection<string> KeySet()
		{
			return Values.Keys;
		}

		public string GetString(string key)
		{
			object value;
			return Values.TryGetValue(key, out value) ? value as string : null;
		}

		/// <summary>0 when the key is missing or holds no int.</summary>
		public int GetInt(string key)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}
	}
}

namespace Android.Util
{
	/// <summary>Logcat: the stand-in keeps no log, so nothing is shown.</summary>
	public static class Log
	{
		public static void Verbose(string tag, string message)
		{
		}

		public static void Info(string tag, string message)
		{
		}

		public static void Warn(string tag, string message)
		{
		}

		public static void Error(string tag, string message)
		{
		}
	}
}

namespace Android.Net
{
	public class Uri
	{
		private readonly string text;

		private Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string text)
		{
			return new Uri(text);
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>The device's network, switched by the net command.</summary>
	public class ConnectivityManager
	{
		public NetworkInfo ActiveNetworkInfo
		{
			get { return Device.Current.NetworkOn ? new NetworkInfo() : null; }
		}
	}

	public class NetworkInfo
	{
		public bool IsConnected
		{
			// This stub always answers true, so any active network counts as connected. On Android
			// the active network can still be connecting.
			get { return true; }
		}
	}
}

namespace Android.Views.InputMethods
{
	public class InputMethodManager
	{
		/// <summary>
		/// This stub ignores the window token and flags and hides the device's single keyboard
		/// whatever window is named.
		/// </summary>
		public bool HideSoftInputFromWindow(object windowToken, int flags)
		{
			bool shown = Device.Current.KeyboardShown;
			Device.Current.KeyboardShown = false;
			return shown;
		}
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>The app's resource numbers are final here; nothing to update.</summary>
		public static void UpdateIdValues()
		{
		}
	}
}

namespace Android
{
	/// <summary>The framework's own resources that the app and its layouts name.</summary>
	public static class Resource
	{
		public static class Id
		{
			public const int List = 0x0102000a;
			public const int Tabcontent = 0x01020011;
			public const int Tabhost = 0x01020012;
			public const int Tabs = 0x01020013;
			public const int Title = 0x01020016;
		}

		public static class Layout
		{
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
		}

		public static class Drawable
		{
			public const int BtnDropdown = 0x01080004;
			public const int EditText = 0x01080018;
		}
	}
}
