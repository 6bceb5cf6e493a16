/*
 * Lists news items from NewsManager and refreshes them from the network when needed. OnResume
 * subscribes to the manager's update events and calls LoadData, which either starts an update or
 * binds the locally stored feed. OnPause unsubscribes, so an update that finishes later does not
 * reach a paused screen. When an update finishes, the feed is read again, the refresh time is
 * recorded and the list is rebound on the UI thread. Tapping a row opens NewsDetailsActivity for
 * that item's id.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Analytics.Tracking;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Core.BL;
using ZENVAREL.Droid.Support;
using ZENVAREL.Core;
using ZENVAREL.Droid.Adapters;

namespace ZENVAREL.Droid
{	
	[Activity (Label = "News and Alerts", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]	
	public class NewsActivity : ListActivity
	{
		IList<News> NewsFeed;
		ProgressBar pbLoading;
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView (Resource.Layout.NewsLayout);
			pbLoading = FindViewById<ProgressBar>(Resource.Id.pbLoading);
			NewsFeed = NewsManager.Get();
			
			General.TrackEvent(this, "VIEWOPENED", "NEWS", null, null);
		}

		protected override void OnStart() 
		{
	       base.OnStart();
			EasyTracker.GetInstance(this).ActivityStart(this);
	    }

    	protected override void OnStop() 
		{
			EasyTracker.GetInstance(this).ActivityStop(this);
	       	base.OnStop();
	    }
		
		protected override void OnResume ()
		{
			base.OnResume ();
			
			var mNotificationManager =  (NotificationManager) GetSystemService(Context.NotificationService);
			// Opening the list clears every notification this app has posted, including the push
			// alerts from PushHandlerService.
			mNotificationManager.CancelAll();
			
			NewsManager.UpdateStarted += new EventHandler(NewsManager_UpdateStarted);
			NewsManager.UpdateFinished += new EventHandler(NewsManager_UpdateFinished);
	
			LoadData();
		}
		
		protected override void OnPause ()
		{
			NewsManager.UpdateStarted -= new EventHandler(NewsManager_UpdateStarted);
			NewsManager.UpdateFinished -= new EventHandler(NewsManager_UpdateFinished);
			base.OnPause ();
		}
		
		void NewsManager_UpdateFinished (object sender, EventArgs e)
		{
			NewsFeed = NewsManager.Get();
			SettingManager.LastNewsUpdate = DateTime.Now;
			
			// The adapter and progress bar are view objects, so rebinding is sent to the UI thread
			// whichever thread raised the event.
			RunOnUiThread(() => { PopulateData(); });
		}

		void NewsManager_UpdateStarted (object sender, EventArgs e)
		{
		}
		
		protected void PopulateData()
		{			
			ListAdapter = new NewsListAdapter(this, NewsFeed);
			pbLoading.Visibility = ViewStates.Invisible;
		}

		protected void LoadData()
		{
			bool doupdate = false;
			
			// This flag is one-shot: it is removed after being read, so it forces at most one
			// refresh. A value that does not parse as a bool is discarded without forcing a
			// refresh.
			if (Session.Current["news_forceupdate"] != null)
			{
				bool forceUpdate;
				if (bool.TryParse(Session.Current["news_forceupdate"].ToString(), out forceUpdate))
					doupdate = forceUpdate;
				Session.Current.Delete("news_forceupdate");
			}
			
			if (!doupdate)
			{
				// Example: if the cache span were one hour and the last update 09:00, expiration
				// is 10:00, and any resume at or after 10:00 triggers a refresh.
				DateTimeOffset expirationDate = ((DateTimeOffset)SettingManager.LastNewsUpdate).Add(Constants.NewsCacheExpirationSpan);
				
				if (DateTimeOffset.Now.CompareTo(expirationDate) >= 0)
				{
					doupdate = true;
				}
			}
			
			if (!doupdate)
			{
				// An empty feed (nothing stored yet) also refreshes.
				if (NewsFeed == null || NewsFeed.Count == 0)
					doupdate = true;
			}
			
			// Force not doing update if no network
			if (!General.IsNetworkAvailable())
				doupdate = false;
			
			if (doupdate)
			{
				pbLoading.Visibility = ViewStates.Visible;
				// The adapter is cleared here. If the screen pauses before the update finishes, a
				// later resume that skips the update still rebinds through the else branch.
				ListAdapter = null;
				
				NewsManager.Update();
			}
			else
			{
				// Data in database is <= refresh time, so just load local objects!
				if (ListAdapter == null)
					PopulateData();
			}
		}
		
		protected override void OnListItemClick (ListView l, View v, int position, long id)
		{
			var intent = new Intent(this, typeof(NewsDetailsActivity));
			// The adapter's row id is passed as the news id. Convert.ToInt32 throws if the id is
			// outside the int range.
			intent.PutExtra("NewsID", Convert.ToInt32(id));
			
			this.StartActivity(intent);
		}
	}
}
