// Part of the stand-in for Xamarin.Android's Mono.Android (see Device.cs): views and the layout
// inflater, which builds them from the app's Resources/layout/<name>.axml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
	}

	public enum WindowFeatures
	{
		NoTitle = 1,
	}

	[Flags]
	public enum GravityFlags
	{
		Center = 17,
	}

	public enum DescendantFocusability
	{
		BeforeDescendants = 0x20000,
	}

	public class View : IDisposable
	{
		internal ViewGroup ParentView;
		private string background;

		public event EventHandler Click;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<TouchEventArgs> Touch;

		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public int NextFocusDownId { get; set; }

		public object WindowToken
		{
			get { return Device.Current; }
		}

		/// <summary>True when this view or one under it has the focus.</summary>
		public bool HasFocus
		{
			get { return Device.Walk(this, false).Any(p => p.Key == Device.Current.Focused); }
		}

		public virtual bool PerformClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
			return Click != null;
		}

		/// <summary>
		/// RequestFocus here takes the focus and returns true even when the view is not focusable,
		/// unlike Android, which refuses the focus and returns false.
		/// </summary>
		public bool RequestFocus()
		{
			var old = Device.Current.Focused;
			Device.Current.Focused = this;
			if (old != null && old != this && old.FocusChange != null)
				old.FocusChange(old, new FocusChangeEventArgs(false));
			if (old != this && FocusChange != null)
				FocusChange(this, new FocusChangeEventArgs(true));
			return true;
		}

		public bool RequestFocusFromTouch()
		{
			return RequestFocus();
		}

		public void SetBackgroundResource(int resid)
		{
			background = Device.Current.ResourceName("Drawable", resid);
			if (!background.StartsWith("android:"))
				Device.Current.ResourceFile("Drawable", resid);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)Device.Walk(this, false).Select(p => p.Key).FirstOrDefault(v => v.Id == id);
		}

		/// <summary>
		/// Dispose does nothing in this stub, unlike Xamarin.Android, where it releases the view's
		/// Java peer.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>What the view shows, for the device's show command.</summary>
		internal virtual string Describe()
		{
			return background == null ? "" : "(background " + background + ")";
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs(bool hasFocus)
			{
				HasFocus = hasFocus;
			}

			public bool HasFocus { get; private set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public bool Handled { get; set; }
		}
	}

	public class ViewGroup : View
	{
		private readonly List<View> children = new List<View>();

		public DescendantFocusability DescendantFocusability { get; set; }

		public int ChildCount
		{
			get { return children.Count; }
		}

		public View GetChildAt(int index)
		{
			return children[index];
		}

		internal void AddView(View child)
		{
			children.Add(child);
			child.ParentView = this;
		}
	}

	public class LayoutInflater
	{
		private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater();
		}

		public View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		/// <summary>
		/// The framework's spinner rows are a plain TextView; the app's layouts are read from their
		/// files, and a missing file, view class, id or drawable fails as on Android.
		/// </summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var view = resource == Android.Resource.Layout.SimpleSpinnerItem || resource == Android.Resource.Layout.SimpleSpinnerDropDownItem
				? new TextView()
				: Build(XDocument.Load(Device.Current.ResourceFile("Layout", resource)).Root);
			// With a root and attachToRoot this returns the inflated view, unlike Android, which
			// returns the root it was attached to.
			if (root != null && attachToRoot)
				root.AddView(view);
			return view;
		}

		private static View Build(XElement element)
		{
			var type = new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }
				.Select(ns => typeof(View).Assembly.GetType(ns + element.Name.LocalName)).FirstOrDefault(t => t != null);
			if (type == null)
				throw new InvalidOperationException("Error inflating class " + element.Name.LocalName);
			var view = (View)Activator.CreateInstance(type);
			// Only id and text are applied, and text is set verbatim without resolving @string
			// references; drawables are only checked to exist, and every other attribute is
			// ignored, unlike Android's inflater.
			foreach (var attribute in element.Attributes().Where(a => a.Name.Namespace == android))
			{
				var value = attribute.Value;
				var name = value.Substring(value.IndexOf('/') + 1);
				if (attribute.Name.LocalName == "id")
					view.Id = Id(value.StartsWith("@android:") ? "android:" + name : name);
				else if (attribute.Name.LocalName == "text")
					((TextView)view).Text = value;
				else if (value.StartsWith("@drawable/"))
					Device.Current.ResourceFile("Drawable", Device.Current.ResourceId("Drawable", name));
			}
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(Build(child));
			return view;
		}

		private static int Id(string name)
		{
			int id = Device.Current.ResourceId("Id", name);
			if (id == 0)
				throw new InvalidOperationException("No resource id " + name);
			return id;
		}
	}
}
