// Stand-in for Google Analytics' Android SDK (Google.Analytics.Tracking): it sends nothing
// anywhere, and prints each hit it is sent on the device as "analytics: ...".
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Content;

namespace Google.Analytics.Tracking
{
	public class EasyTracker
	{
		private static readonly EasyTracker instance = new EasyTracker();

		public static EasyTracker GetInstance(Context context)
		{
			return instance;
		}

		public void ActivityStart(Activity activity)
		{
			Device.Current.Print("analytics: start " + activity.GetType().Name);
		}

		public void ActivityStop(Activity activity)
		{
			Device.Current.Print("analytics: stop " + activity.GetType().Name);
		}

		public void Send(IDictionary<string, string> hit)
		{
			Device.Current.Print("analytics: " + string.Join(" ", hit.Select(p => p.Key + "=" + p.Value)));
		}
	}

	public class MapBuilder
	{
		private readonly Dictionary<string, string> hit = new Dictionary<string, string>();

		public static MapBuilder CreateEvent(string category, string action, string label, long? value)
		{
			var builder = new MapBuilder();
			// The hit's keys here are plain words, unlike the SDK's MapBuilder, which stores an
			// event under its &-prefixed field names such as &ec and &ea.
			builder.hit["event"] = category;
			builder.hit["action"] = action;
			builder.hit["label"] = label;
			if (value != null)
				builder.hit["value"] = value.ToString();
			return builder;
		}

		public IDictionary<string, string> Build()
		{
			return hit;
		}
	}
}
