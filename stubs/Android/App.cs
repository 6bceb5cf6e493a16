// Part of the stand-in for Xamarin.Android's Mono.Android (see Device.cs): activities, dialogs,
// notifications and services. The device drives the lifecycles.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public class Activity : Context
	{
		internal View Content;
		internal Activity Parent;
		private bool started, resumed;

		public Intent Intent { get; set; }
		public string Title { get; set; }

		public LayoutInflater LayoutInflater
		{
			get { return LayoutInflater.From(this); }
		}

		/// <summary>Creates the activity of the intent's class; a tab's activity has its host as parent.</summary>
		internal static Activity Create(Intent intent, Activity parent)
		{
			var activity = (Activity)Activator.CreateInstance(intent.Component);
			activity.Intent = intent;
			activity.Parent = parent;
			activity.Title = Device.Attribute<ActivityAttribute>(intent.Component).Label ?? intent.Component.Name;
			activity.OnCreate(null);
			return activity;
		}

		internal virtual void PerformStart()
		{
			if (!started)
				OnStart();
			started = true;
		}

		internal virtual void PerformResume()
		{
			if (!resumed)
				OnResume();
			resumed = true;
		}

		internal virtual void PerformPause()
		{
			if (resumed)
				OnPause();
			resumed = false;
		}

		internal virtual void PerformStop()
		{
			if (started)
				OnStop();
			started = false;
		}

		internal bool IsResumed
		{
			get { return resumed; }
		}

		internal bool IsStarted
		{
			get { return started; }
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnStop()
		{
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		/// <summary>A tab's activity finishing finishes its host.</summary>
		public void Finish()
		{
			if (Parent != null)
				Parent.Finish();
			else
				Device.Current.Finish(this);
		}

		public bool RequestWindowFeature(WindowFeatures feature)
		{
			// This stub ignores the feature and always answers true. On Android the window applies
			// the feature, and calling this after SetContentView throws.
			return true;
		}

		public void SetContentView(int layoutResId)
		{
			Content = LayoutInflater.Inflate(layoutResId, null);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return Content == null ? null : Content.FindViewById<T>(id);
		}

		public void RunOnUiThread(Action action)
		{
			if (Device.Current.OnUiThread)
				action();
			else
				Device.Current.Post(action);
		}
	}

	public class ListActivity : Activity
	{
		private ListView ListView
		{
			get { return FindViewById<ListView>(Android.Resource.Id.List); }
		}

		public BaseAdapter ListAdapter
		{
			get { return ListView.Adapter; }
			set { ListView.Adapter = value; }
		}

		protected virtual void OnListItemClick(ListView l, View v, int position, long id)
		{
		}

		internal void ClickRow(int position)
		{
			if (ListAdapter == null || position < 0 || position >= ListAdapter.Count)
				Device.Current.Print("no row " + position);
			else
				OnListItemClick(ListView, ListAdapter.GetView(position, null, ListView), position, ListAdapter.GetItemId(position));
		}
	}

	/// <summary>Hosts a TabHost whose tabs run activities; they follow the host's lifecycle.</summary>
	public class TabActivity : Activity
	{
		public TabHost TabHost
		{
			get
			{
				var host = FindViewById<TabHost>(Android.Resource.Id.Tabhost);
				host.Owner = this;
				return host;
			}
		}

		private Activity Current
		{
			get { return TabHost.CurrentActivity; }
		}

		internal override void PerformStart()
		{
			base.PerformStart();
			if (Current != null)
				Current.PerformStart();
		}

		internal override void PerformResume()
		{
			base.PerformResume();
			if (Current != null)
				Current.PerformResume();
		}

		internal override void PerformPause()
		{
			if (Current != null)
				Current.PerformPause();
			base.PerformPause();
		}

		internal override void PerformStop()
		{
			if (Current != null)
				Current.PerformStop();
			base.PerformStop();
		}
	}

	public static class Application
	{
		public static Context Context
		{
			get { return Device.Current.AppContext; }
		}
	}

	public class AlertDialog
	{
		private EventHandler neutralHandler;

		internal string Text { get; private set; }

		/// <summary>Clicks the dialog's button; the dialog goes away after its handler.</summary>
		internal void ClickButton()
		{
			if (neutralHandler == null)
			{
				Device.Current.Print("the dialog has no button");
				return;
			}
			neutralHandler(this, EventArgs.Empty);
			Dismiss();
		}

		public void Dismiss()
		{
			Device.Current.Dialogs.Remove(this);
		}

		internal AlertDialog Show(string title, string message, EventHandler neutralHandler)
		{
			this.neutralHandler = neutralHandler;
			Text = string.Join(": ", new[] { title, message }.Where(s => s != null));
			Device.Current.Dialogs.Add(this);
			Device.Current.Print("dialog: " + Text);
			return this;
		}

		public class Builder
		{
			private string title, message;
			private EventHandler neutralHandler;

			public Builder(Context context)
			{
			}

			public Builder SetTitle(string title)
			{
				this.title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				this.message = message;
				return this;
			}

			/// <summary>
			/// This stub drops the button's text, so no label is kept. Android shows that text on
			/// the button.
			/// </summary>
			public Builder SetNeutralButton(string text, EventHandler handler)
			{
				neutralHandler = handler;
				return this;
			}

			public AlertDialog Show()
			{
				return new AlertDialog().Show(title, message, neutralHandler);
			}
		}
	}

	public class ProgressDialog : AlertDialog
	{
		/// <summary>
		/// This stub ignores the context and the indeterminate flag. On Android these pick the
		/// dialog's theme and progress style.
		/// </summary>
		public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
		{
			return (ProgressDialog)new ProgressDialog().Show(title, message, null);
		}
	}

	/// <summary>The device's notification shade.</summary>
	public class NotificationManager
	{
		public void Notify(int id, Notification notification)
		{
			Device.Current.Post(() =>
			{
				Cancel(id);
				Device.Current.Shade.Add(new System.Collections.Generic.KeyValuePair<int, Notification>(id, notification));
				Device.Current.Print(string.Format("notification {0}: {1}: {2}", id, notification.Title, notification.Text));
			});
		}

		public void CancelAll()
		{
			Device.Current.Shade.Clear();
		}

		private void Cancel(int id)
		{
			Device.Current.Shade.RemoveAll(n => n.Key == id);
		}
	}

	public class Notification
	{
		internal string Title, Text, Ticker;
		internal PendingIntent ContentIntent;
		internal bool AutoCancel;
	}

	public class PendingIntent
	{
		internal Intent Intent;

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, int flags)
		{
			// This stub ignores the request code and flags, and each call makes a new pending
			// intent. On Android they decide whether an existing pending intent is reused or
			// updated.
			return new PendingIntent() { Intent = intent };
		}
	}

	public abstract class Service : Context
	{
	}

	/// <summary>The device runs its intents one at a time, off the UI thread.</summary>
	public abstract class IntentService : Service
	{
		internal Task Work = Task.CompletedTask;

		protected abstract void OnHandleIntent(Intent intent);

		internal void HandleIntent(Intent intent)
		{
			OnHandleIntent(intent);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
	}
}

namespace Android.Support.V4.App
{
	using Android.App;

	public static class NotificationCompat
	{
		public class Builder
		{
			private readonly Notification notification = new Notification();

			public Builder(Context context)
			{
			}

			/// <summary>The icon must be one of the app's drawables.</summary>
			public Builder SetSmallIcon(int icon)
			{
				// This stub only checks that the drawable exists and keeps no icon. Android shows
				// the icon in the status bar.
				Device.Current.ResourceFile("Drawable", icon);
				return this;
			}

			public Builder SetContentTitle(string title)
			{
				notification.Title = title;
				return this;
			}

			public Builder SetContentText(string text)
			{
				notification.Text = text;
				return this;
			}

			public Builder SetTicker(string ticker)
			{
				notification.Ticker = ticker;
				return this;
			}

			public Builder SetContentIntent(PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Builder SetAutoCancel(bool autoCancel)
			{
				notification.AutoCancel = autoCancel;
				return this;
			}

			public Notification Build()
			{
				// This stub returns the builder's one Notification on every call, so later setter
				// calls change a notification already built. Android's Build makes a new one each
				// time.
				return notification;
			}
		}
	}
}
