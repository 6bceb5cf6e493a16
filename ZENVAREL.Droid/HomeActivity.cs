/*
 * Shows the home screen of image buttons and sends each tap elsewhere. Five buttons switch the
 * shared tab host to another tab. Settings opens its own activity. Donate logs an analytics event
 * and then hands a web address to the system's browser. The tab numbers follow the order in which
 * MainActivity.CreateTabs adds tabs (0 home, 1 news, 2 signup, 3 action, 4 about, 5 cost), so
 * reordering those tabs changes where each button leads without any error. Analytics tracking
 * starts and stops with the activity's visible lifetime.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Analytics.Tracking;
using Android.Graphics;
using Android.Content.PM;
using ZENVAREL.Droid.Support;

namespace ZENVAREL.Droid
{
    [Activity (Label = "Home", ScreenOrientation = ScreenOrientation.Portrait)]	
    public class HomeActivity : Activity
    {
        ImageButton btnActivist, btnNews, btnTakeAction, btnDonate, btnAbout, btnCost, btnSettings;
		
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			SetContentView (Resource.Layout.HomeLayout);
			btnActivist = FindViewById<ImageButton>(Resource.Id.btnActivist);
			btnNews = FindViewById<ImageButton>(Resource.Id.btnNews);
			btnTakeAction = FindViewById<ImageButton>(Resource.Id.btnTakeAction);
			btnDonate = FindViewById<ImageButton>(Resource.Id.btnDonate);
			btnAbout = FindViewById<ImageButton>(Resource.Id.btnAbout);
			btnCost = FindViewById<ImageButton>(Resource.Id.btnCost);
			btnSettings = FindViewById<ImageButton>(Resource.Id.btnSettings);
			
			// Handlers are attached only after every button field is assigned above, because
			// wiring earlier would dereference null fields.
			WireEvents();
			General.TrackEvent(this, "VIEWOPENED", "HOME", null, null);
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
		
		private void WireEvents()
		{
			btnDonate.Click += new EventHandler(btnDonate_Click);
			btnActivist.Click += new EventHandler(btnActivist_Click);
			btnNews.Click += new EventHandler(btnNews_Click);
			btnTakeAction.Click += new EventHandler(btnTakeAction_Click);
			btnAbout.Click += new EventHandler(btnAbout_Click);
			btnCost.Click += new EventHandler(btnCost_Click);
			btnSettings.Click += new EventHandler(btnSettings_Click);
		}
		
		void btnSettings_Click (object sender, EventArgs e)
		{
			// Settings is not one of the tabs, so it is started as a separate activity stacked
			// over the tab host.
			this.StartActivity(typeof(SettingsActivity));
		}
		
		void btnCost_Click (object sender, EventArgs e)
		{
			// Index 5 is the cost tab, the sixth one added in MainActivity.CreateTabs.
			SharedApplication.Current.TabController.CurrentTab = 5;
		}

		void btnAbout_Click (object sender, EventArgs e)
		{
			SharedApplication.Current.TabController.CurrentTab = 4;
		}
		
		void btnTakeAction_Click (object sender, EventArgs e)
		{
			SharedApplication.Current.TabController.CurrentTab = 3;
		}
		
		void btnNews_Click (object sender, EventArgs e)
		{
			// Index 1 is the news tab, the second one added in MainActivity.CreateTabs.
			SharedApplication.Current.TabController.CurrentTab = 1;
		}
		
		void btnActivist_Click (object sender, EventArgs e)
		{
			SharedApplication.Current.TabController.CurrentTab = 2;
		}
		
		void btnDonate_Click (object sender, EventArgs e)
		{		
			// The event is logged before the intent starts, so it is recorded even though the
			// browser then takes the foreground.
			General.TrackEvent(this, "LINK_CLICKED", "HOME", "DONATION", null);
			
			var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(@"https://donations.example/mobile/?initiativekey=YOUR_INITIATIVE_KEY"));
		    this.StartActivity(intent);
		}
    }
}
