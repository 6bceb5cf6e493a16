// Stand-in for the Android host that loads a Xamarin.Android app (Mono.Android and the device it
// runs on). It is no emulator: it starts the activity marked MainLauncher, runs the lifecycles,
// the back stack, the tab host, dialogs, notifications and services as far as the app needs, and
// takes a user's actions as typed lines (see README.md).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
	public class Device
	{
		public static Device Current { get; private set; }

		internal readonly Assembly App;
		internal readonly string AppDir;
		internal readonly string PackageName;
		internal readonly Context AppContext = new Context();
		internal readonly List<Activity> Stack = new List<Activity>();
		internal readonly List<AlertDialog> Dialogs = new List<AlertDialog>();
		internal readonly List<KeyValuePair<int, Notification>> Shade = new List<KeyValuePair<int, Notification>>();
		internal bool NetworkOn = true;
		internal bool KeyboardShown;
		internal View Focused;

		private readonly TextWriter output;
		private readonly Thread ui = Thread.CurrentThread;
		private readonly BlockingCollection<Action> posted = new BlockingCollection<Action>();
		private readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
		private int background;

		public Device(Assembly app, TextWriter output)
		{
			this.App = app;
			this.output = output;
			this.AppDir = Path.GetDirectoryName(app.Location);
			this.PackageName = XDocument.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml")).Root.Attribute("package").Value;
			Current = this;
		}

		public void Print(string line)
		{
			lock (output)
				output.WriteLine(line);
		}

		/// <summary>Starts the activity marked MainLauncher, as the launcher does.</summary>
		public void Start()
		{
			var main = App.GetTypes().Single(t => Attribute<ActivityAttribute>(t) != null && Attribute<ActivityAttribute>(t).MainLauncher);
			Launch(new Intent(AppContext, main));
			RunPosted();
		}

		/// <summary>Starts the app, then runs each line of input until it ends or says quit.</summary>
		public void Run(TextReader input)
		{
			Start();
			string line;
			while ((line = input.ReadLine()) != null && Execute(line))
			{
			}
		}

		/// <summary>Runs one user action; false for quit.</summary>
		public bool Execute(string line)
		{
			var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			var command = words.Length > 0 ? words[0] : "";
			var arg = words.Length > 1 ? words[1] : null;
			int n;
			if (command == "quit")
				return false;
			if (command == "show")
				Show();
			else if (command == "wait")
				Wait();
			else if (command == "net" && (arg == "on" || arg == "off"))
				NetworkOn = arg == "on";
			else if (command == "push")
				Gcm.Push(this, line.Trim().Split(' ').Skip(1));
			else if (command == "back" && Dialogs.Count > 0)
				Dialogs.Last().Dismiss();
			else if (command == "back" && Top != null)
				Top.OnBackPressed();
			else if (command == "ok" && Dialogs.Count > 0)
				Dialogs.Last().ClickButton();
			else if (command == "notice" && Shade.Count > 0)
				Notice(Shade.Last());
			else if (Dialogs.Count > 0 && (command == "tap" || command == "type" || command == "pick" || command == "row" || command == "tab"))
				Print("a dialog is open: ok or back first");
			else if (command == "tab" && arg != null && Top is TabActivity)
				((TabActivity)Top).TabHost.SetCurrentTabByTag(arg);
			else if (command == "row" && int.TryParse(arg, out n) && Screen().OfType<ListActivity>().Any())
				Screen().OfType<ListActivity>().First().ClickRow(n);
			else if ((command == "tap" || command == "pick" || command == "type") && arg != null)
				Act(command, arg, words.Length > 2 ? words[2] : "");
			else
				Print("cannot do: " + line);
			RunPosted();
			return true;
		}

		private void Act(string command, string idName, string rest)
		{
			bool hidden;
			var view = Find(idName, out hidden);
			int n;
			if (view == null)
				Print("no view " + idName + " on screen");
			else if (hidden)
				Print(idName + " is hidden");
			else if (command == "tap")
				view.PerformClick();
			else if (command == "type" && view is EditText)
			{
				view.RequestFocus();
				KeyboardShown = true;
				((EditText)view).Text = rest;
			}
			else if (command == "pick" && view is Spinner && int.TryParse(rest, out n) && n >= 0 && n < ((Spinner)view).Adapter.Count)
				((Spinner)view).SetSelection(n);
			else
				Print("cannot " + command + " " + idName);
		}

		private void Notice(KeyValuePair<int, Notification> notice)
		{
			if (notice.Value.AutoCancel)
				Shade.Remove(notice);
			Launch(notice.Value.ContentIntent.Intent);
		}

		internal Activity Top
		{
			get { return Stack.LastOrDefault(); }
		}

		/// <summary>The activities on screen: a tab's activity, then its host.</summary>
		internal IEnumerable<Activity> Screen()
		{
			var host = Top as TabActivity;
			if (host != null && host.TabHost.CurrentActivity != null)
				yield return host.TabHost.CurrentActivity;
			if (Top != null)
				yield return Top;
		}

		private View Find(string idName, out bool hidden)
		{
			int id = ResourceId("Id", idName);
			foreach (var activity in Screen())
			{
				var found = Walk(activity.Content, false).FirstOrDefault(v => v.Key.Id == id && id != 0);
				if (found.Key != null)
				{
					hidden = found.Value;
					return found.Key;
				}
			}
			hidden = false;
			return null;
		}

		/// <summary>Every view under root, with whether it is hidden.</summary>
		internal static IEnumerable<KeyValuePair<View, bool>> Walk(View root, bool hidden)
		{
			if (root == null)
				yield break;
			hidden |= root.Visibility != ViewStates.Visible;
			yield return new KeyValuePair<View, bool>(root, hidden);
			var group = root as ViewGroup;
			for (int i = 0; group != null && i < group.ChildCount; i++)
			{
				var switcher = root as ViewSwitcher;
				foreach (var pair in Walk(group.GetChildAt(i), hidden || (switcher != null && switcher.DisplayedChild != i)))
					yield return pair;
			}
		}

		private void Show()
		{
			var host = Top as TabActivity;
			if (Top == null)
				Print("no activity on screen");
			else if (host != null && host.TabHost.CurrentActivity != null)
				Print(string.Format("{0} \"{1}\" tab {2}: {3} \"{4}\"", Top.GetType().Name, Top.Title, host.TabHost.CurrentTabTag, host.TabHost.CurrentActivity.GetType().Name, host.TabHost.CurrentActivity.Title));
			else
				Print(string.Format("{0} \"{1}\"", Top.GetType().Name, Top.Title));
			foreach (var activity in Screen().Reverse())
			{
				foreach (var pair in Walk(activity.Content, false).Where(p => p.Key.Id != 0))
					Print((IdName(pair.Key.Id) + ": " + (pair.Key.Describe() + (pair.Value ? " (hidden)" : "")).Trim()).Trim());
			}
			if (KeyboardShown)
				Print("keyboard shown");
			foreach (var dialog in Dialogs)
				Print("dialog: " + dialog.Text);
			foreach (var notice in Shade)
				Print(string.Format("notification {0}: {1}: {2} (ticker: {3})", notice.Key, notice.Value.Title, notice.Value.Text, notice.Value.Ticker));
		}

		/// <summary>The text of a view and of the views under it, as a list row shows them.</summary>
		internal static string Texts(View view)
		{
			return string.Join(" | ", Walk(view, false).Select(p => p.Key).OfType<TextView>().Select(t => t.Text));
		}

		internal static string PageText(string html)
		{
			return Regex.Replace(Regex.Replace(html, "<[^>]*>", " "), @"\s+", " ").Trim();
		}

		#region The app's resources

		internal static T Attribute<T>(Type type) where T : System.Attribute
		{
			return type.GetCustomAttribute<T>();
		}

		private IEnumerable<FieldInfo> ResourceFields(string kind)
		{
			var app = App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null).GetNestedType(kind);
			var framework = typeof(Android.Resource).GetNestedType(kind);
			return (app == null ? new FieldInfo[0] : app.GetFields()).Concat(framework.GetFields());
		}

		/// <summary>The number of a resource name: "x" is the app's, "android:x" the framework's.</summary>
		internal int ResourceId(string kind, string name)
		{
			bool framework = name.StartsWith("android:");
			var field = ResourceFields(kind).FirstOrDefault(f => framework
				? f.DeclaringType.DeclaringType == typeof(Android.Resource) && f.Name.Equals(name.Substring(8), StringComparison.OrdinalIgnoreCase)
				: f.DeclaringType.DeclaringType != typeof(Android.Resource) && f.Name == name);
			return field == null ? 0 : (int)field.GetValue(null);
		}

		internal string ResourceName(string kind, int id)
		{
			var field = ResourceFields(kind).FirstOrDefault(f => (int)f.GetValue(null) == id);
			if (field == null)
				throw new InvalidOperationException(string.Format("Resource ID #0x{0:x} is no {1}", id, kind.ToLowerInvariant()));
			return field.DeclaringType.DeclaringType == typeof(Android.Resource) ? "android:" + field.Name.ToLowerInvariant() : field.Name;
		}

		internal string IdName(int id)
		{
			return ResourceName("Id", id);
		}

		/// <summary>The path of a layout or drawable file; a missing file fails as on Android.</summary>
		internal string ResourceFile(string kind, int id)
		{
			var name = ResourceName(kind, id);
			var path = Path.Combine(AppDir, "Resources", kind.ToLowerInvariant(), name + (kind == "Layout" ? ".axml" : ".png"));
			if (!File.Exists(path))
				throw new FileNotFoundException(kind + " resource " + name + " not found", path);
			return path;
		}

		#endregion

		#region Activities

		internal void Launch(Intent intent)
		{
			// This stub does not resolve an intent without an activity class through intent
			// filters and prints a line instead. Android looks for a matching activity and throws
			// ActivityNotFoundException when none exists.
			if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
			{
				Print(intent.Action == Intent.ActionView ? "browser: " + intent.Data : "no activity for " + intent.Action);
				return;
			}
			var attribute = Attribute<ActivityAttribute>(intent.Component);
			if (attribute.Icon != null)
				ResourceFile("Drawable", ResourceId("Drawable", attribute.Icon.Replace("@drawable/", "")));
			// Here a theme counts as found when its quoted name appears anywhere in Styles.xml.
			// Android resolves it as a style resource.
			if (attribute.Theme != null && !File.ReadAllText(Path.Combine(AppDir, "Resources", "values", "Styles.xml")).Contains("\"" + attribute.Theme.Replace("@style/", "") + "\""))
				throw new InvalidOperationException("No theme " + attribute.Theme);

			// This stub does not read intent flags such as NewTask, so each launch pushes a new
			// instance on the single stack. Android applies its task handling to those flags.
			var below = Top;
			if (below != null)
				below.PerformPause();
			var activity = Activity.Create(intent, null);
			Stack.Add(activity);
			activity.PerformStart();
			activity.PerformResume();
			if (below != null)
			{
				below.PerformStop();
				if (Attribute<ActivityAttribute>(below.GetType()).NoHistory)
					Stack.Remove(below);
			}
		}

		internal void Finish(Activity activity)
		{
			if (!Stack.Contains(activity))
				return;
			bool top = activity == Top;
			if (top)
				activity.PerformPause();
			activity.PerformStop();
			Stack.Remove(activity);
			if (Stack.Count == 0)
				Print("app closed");
			else if (top)
			{
				Top.PerformStart();
				Top.PerformResume();
			}
		}

		#endregion

		#region Threads, services and broadcasts

		internal bool OnUiThread
		{
			get { return Thread.CurrentThread == ui; }
		}

		internal void Post(Action action)
		{
			posted.Add(action);
		}

		private void RunPosted()
		{
			Action action;
			while (posted.TryTake(out action))
				action();
		}

		/// <summary>Runs what is posted until nothing has come for a second and no service works.</summary>
		private void Wait()
		{
			var end = DateTime.Now.AddSeconds(20);
			Action action;
			while (DateTime.Now < end)
			{
				if (posted.TryTake(out action, 1000))
					action();
				else if (Volatile.Read(ref background) == 0)
					break;
			}
		}

		internal void StartService(Intent intent)
		{
			if (intent.Component == null)
			{
				Gcm.Handle(this, intent);
				return;
			}
			Service service;
			lock (services)
			{
				// This stub makes each service class once and keeps it for the process. Android
				// destroys an IntentService once its queue empties and makes a new one for a later
				// intent.
				if (!services.TryGetValue(intent.Component, out service))
					services[intent.Component] = service = (Service)Activator.CreateInstance(intent.Component);
			}
			var intentService = service as IntentService;
			if (intentService == null)
				return;
			// An IntentService handles its intents one at a time, off the UI thread.
			Interlocked.Increment(ref background);
			lock (services)
			{
				intentService.Work = intentService.Work.ContinueWith(t =>
				{
					try
					{
						intentService.HandleIntent(intent);
					}
					catch (Exception e)
					{
						var crash = ExceptionDispatchInfo.Capture(e);
						// This stub rethrows the exception on the UI thread when posted actions
						// next run. On Android an uncaught exception on the worker thread ends the
						// app at once.
						Post(() => crash.Throw());
					}
					finally
					{
						Interlocked.Decrement(ref background);
					}
				});
			}
		}

		internal void SendBroadcast(Intent intent)
		{
			// This stub does not check a receiver's Permission. On Android the sender must hold
			// that permission for the broadcast to reach the receiver.
			var receivers = App.GetTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t)
				&& t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
			Post(() =>
			{
				foreach (var type in receivers)
					((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(AppContext, intent);
			});
		}

		#endregion
	}
}
