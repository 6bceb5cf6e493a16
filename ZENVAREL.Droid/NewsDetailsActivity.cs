/*
 * Shows one news item, chosen by the NewsID extra that NewsActivity sets, as a small HTML page in
 * a WebView, or an error box when the item is not found. Back presses step through the WebView's
 * history before closing the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Webkit;
using ZENVAREL.Core.BL.Managers;
using Google.Analytics.Tracking;
using ZENVAREL.Core.BL;
using ZENVAREL.Droid.Support;
using ZENVAREL.Droid.WebClients;

namespace ZENVAREL.Droid
{
	[Activity (Label = "News Details", Theme="@style/Theme.Main", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]	
	public class NewsDetailsActivity : Activity
	{
		News News = null;
		WebView wvContent;
		
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			
			General.CenterWindowTitle(this);
			this.Title = "Top News";
			
			SetContentView(Resource.Layout.NewsDetailLayout);	
			wvContent = FindViewById<WebView>(Resource.Id.wvContent);
			
			// Get data
			int NewsID = this.Intent.GetIntExtra("NewsID", -1);		
			
			News = NewsManager.Get(NewsID);
					
			if (News != null)
			{
				wvContent.SetWebViewClient(new NewsDetailsWebViewClient());
				string content = String.Format(@"<html><head><link rel='stylesheet' type='text/css' href='Style/stylesheet.css' /></head><body><h3>{0}</h3>{1}</body></html>", News.Title, News.Description);
				// The asset base URL lets the relative stylesheet link resolve to
				// Content/Style/stylesheet.css among the app's assets.
				wvContent.LoadDataWithBaseURL("file:///android_asset/Content/", content, "text/html", null, null);
			}
			else
			{
				General.ShowMessageBox(this, "Error", String.Format("News {0} could not be loaded.", NewsID));
			}
			
			General.TrackEvent(this, "VIEWOPENED", "NEWS_DETAIL", null, null);
		}
		
		protected override void OnStart() 
		{
	       base.OnStart();
			EasyTracker.GetInstance(this).ActivityStart(this); 
	    }

    	protected override void OnStop() 
		{
	       base.OnStop();
			EasyTracker.GetInstance(this).ActivityStop(this);
	    }
		
		public override void OnBackPressed ()
		{
			// Back goes to the previous page first if the user has moved away from the item's page
			// inside the WebView.
			if (wvContent.CanGoBack())
				wvContent.GoBack();
			else
				base.OnBackPressed ();
		}
	}
}
