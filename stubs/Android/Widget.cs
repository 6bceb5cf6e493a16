// Part of the stand-in for Xamarin.Android's Mono.Android (see Device.cs): widgets, adapters, the
// tab host and the web view.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public string Text { get; set; } = "";
		public GravityFlags Gravity { get; set; }

		/// <summary>
		/// Does nothing here, unlike Android, where it switches the text between one line and many.
		/// </summary>
		public void SetSingleLine(bool singleLine)
		{
		}

		internal override string Describe()
		{
			return ("\"" + Text + "\" " + base.Describe()).Trim();
		}
	}

	public class EditText : TextView
	{
	}

	public class Button : TextView
	{
	}

	/// <summary>A click toggles the box first, then its Click fires.</summary>
	public class CheckBox : Button
	{
		public bool Checked { get; set; }

		public override bool PerformClick()
		{
			Checked = !Checked;
			return base.PerformClick();
		}

		internal override string Describe()
		{
			return (Checked ? "[x] " : "[ ] ") + base.Describe();
		}
	}

	public class ImageView : View
	{
		private Drawable drawable;

		public void SetImageDrawable(Drawable drawable)
		{
			this.drawable = drawable;
		}

		internal override string Describe()
		{
			return drawable == null ? base.Describe() : ("(image " + drawable.Name + ") " + base.Describe()).Trim();
		}
	}

	public class ImageButton : ImageView
	{
	}

	public class ProgressBar : View
	{
	}

	public class LinearLayout : ViewGroup
	{
	}

	public class FrameLayout : ViewGroup
	{
	}

	public class TabWidget : LinearLayout
	{
	}

	public class ScrollView : FrameLayout
	{
		public void ScrollTo(int x, int y)
		{
		}
	}

	/// <summary>Shows one of its two children at a time.</summary>
	public class ViewSwitcher : FrameLayout
	{
		internal int DisplayedChild;

		public View NextView
		{
			get { return GetChildAt((DisplayedChild + 1) % ChildCount); }
		}

		public void ShowNext()
		{
			DisplayedChild = (DisplayedChild + 1) % ChildCount;
		}

		public void ShowPrevious()
		{
			DisplayedChild = (DisplayedChild + ChildCount - 1) % ChildCount;
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		public BaseAdapter Adapter { get; set; }

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs(int position)
			{
				Position = position;
			}

			public int Position { get; private set; }
		}
	}

	/// <summary>Shows its adapter's rows, one a line.</summary>
	public class ListView : AdapterView
	{
		internal override string Describe()
		{
			if (Adapter == null)
				return "no adapter";
			return Adapter.Count + " rows" + string.Concat(Enumerable.Range(0, Adapter.Count).Select(i => "\n  row " + i + ": " + Device.Texts(Adapter.GetView(i, null, this))));
		}
	}

	public class Spinner : AdapterView
	{
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public int SelectedItemPosition { get; private set; }

		/// <summary>
		/// ItemSelected fires at once, even for the position already selected, unlike Android,
		/// which posts the event and skips a selection that did not change.
		/// </summary>
		internal void SetSelection(int position)
		{
			SelectedItemPosition = position;
			if (ItemSelected != null)
				ItemSelected(this, new ItemSelectedEventArgs(position));
		}

		internal override string Describe()
		{
			var item = Adapter == null || Adapter.Count == 0 ? "" : Device.Texts(Adapter.GetView(SelectedItemPosition, null, this));
			return ("\"" + item + "\" " + base.Describe()).Trim();
		}
	}

	public abstract class BaseAdapter
	{
		public abstract int Count { get; }

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			return GetView(position, convertView, parent);
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	public class ArrayAdapter<T> : BaseAdapter<T>
	{
		private readonly IList<T> objects;

		public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
		{
			this.objects = objects;
		}

		public override int Count
		{
			get { return objects.Count; }
		}

		public override T this[int position]
		{
			get { return objects[position]; }
		}

		public T GetItem(int position)
		{
			return objects[position];
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// The row is always a new TextView, and the convertView and the layout id given to the
		/// constructor are ignored, unlike Android's ArrayAdapter, which inflates that layout.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return new TextView() { Text = "" + objects[position] };
		}
	}

	/// <summary>
	/// Tabs that each run an activity, made the first time the tab is shown; the tab's indicator
	/// goes in the TabWidget @android:id/tabs.
	/// </summary>
	public class TabHost : FrameLayout
	{
		private readonly List<TabSpec> tabs = new List<TabSpec>();
		private int current = -1;

		internal Activity Owner;

		public TabSpec NewTabSpec(string tag)
		{
			return new TabSpec(tag);
		}

		public void AddTab(TabSpec tabSpec)
		{
			tabs.Add(tabSpec);
			FindViewById<TabWidget>(Android.Resource.Id.Tabs).AddView(tabSpec.Indicator);
			if (current < 0)
				CurrentTab = 0;
		}

		internal Activity CurrentActivity
		{
			get { return current < 0 ? null : tabs[current].Activity; }
		}

		internal string CurrentTabTag
		{
			get { return tabs[current].Tag; }
		}

		internal void SetCurrentTabByTag(string tag)
		{
			int index = tabs.FindIndex(t => t.Tag == tag);
			if (index < 0)
				Device.Current.Print("no tab " + tag);
			else
				CurrentTab = index;
		}

		public int CurrentTab
		{
			get { return current; }
			set
			{
				if (value == current || value < 0 || value >= tabs.Count)
					return;
				var old = CurrentActivity;
				if (old != null)
				{
					old.PerformPause();
					old.PerformStop();
				}
				current = value;
				var tab = tabs[value];
				if (tab.Activity == null)
					tab.Activity = Activity.Create(tab.Content, Owner);
				if (Owner.IsStarted)
					tab.Activity.PerformStart();
				if (Owner.IsResumed)
					tab.Activity.PerformResume();
			}
		}

		public class TabSpec
		{
			internal readonly string Tag;
			internal View Indicator;
			internal Intent Content;
			internal Activity Activity;

			internal TabSpec(string tag)
			{
				Tag = tag;
			}

			public TabSpec SetIndicator(View view)
			{
				Indicator = view;
				return this;
			}

			public TabSpec SetContent(Intent intent)
			{
				Content = intent;
				return this;
			}
		}
	}
}

namespace Android.Webkit
{
	/// <summary>
	/// Shows a page's text; file:///android_asset/ is read from the app's Assets folder, and a
	/// missing file shows an error page.
	/// </summary>
	public class WebView : View
	{
		private readonly List<KeyValuePair<string, string>> history = new List<KeyValuePair<string, string>>();

		/// <summary>
		/// The client is dropped, so its ShouldOverrideUrlLoading is never called, unlike Android.
		/// </summary>
		public void SetWebViewClient(WebViewClient client)
		{
		}

		public void LoadUrl(string url)
		{
			const string assets = "file:///android_asset/";
			var path = url.StartsWith(assets) ? Path.Combine(Device.Current.AppDir, "Assets", url.Substring(assets.Length)) : null;
			history.Add(new KeyValuePair<string, string>(url, path != null && File.Exists(path) ? File.ReadAllText(path) : "Web page not available: " + url));
		}

		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			history.Add(new KeyValuePair<string, string>(baseUrl, data));
		}

		public bool CanGoBack()
		{
			return history.Count > 1;
		}

		public void GoBack()
		{
			// With no history this throws, and with one page it blanks the view, unlike Android,
			// where GoBack does nothing when CanGoBack is false.
			history.RemoveAt(history.Count - 1);
		}

		internal override string Describe()
		{
			return history.Count == 0 ? "(blank)" : history.Last().Key + " | " + Device.PageText(history.Last().Value);
		}
	}

	public class WebViewClient
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url)
		{
			return false;
		}
	}
}
