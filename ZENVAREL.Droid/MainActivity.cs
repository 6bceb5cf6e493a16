/*
 * Hosts the app's tab bar and a header email field. OnCreate publishes its TabHost through
 * SharedApplication so other activities can switch tabs, then builds six tabs whose positions are
 * the indices those activities use. OnResume asks for a push registration when notifications are
 * enabled and no registration id exists yet; PushHandlerService.OnRegistered stores the resulting
 * token. A valid email typed in the header is kept in the session, and the user is taken to the
 * signup tab.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Analytics.Tracking;
using ZENVAREL.Droid.Support;
using ZENVAREL.Core.BL.Managers;
using PushSharp.Client;
using ZENVAREL.Core.SAL;

namespace ZENVAREL.Droid
{
    [Activity (Label = "ZENVAREL", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]	
    public class MainActivity : TabActivity
    {	
        EditText txtHeaderEmailSignup;
		Button btnHeaderEmailSignup;
		string registrationId;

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

        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);		
			// This must come before SetContentView, because window features cannot be requested
			// once content has been set.
			RequestWindowFeature(WindowFeatures.NoTitle);
			this.SetContentView(Resource.Layout.MainLayout);		
			
			// The shared controller must be set before any tab's buttons are used, because
			// HomeActivity and the signup handler below switch tabs through it.
			SharedApplication.Current.SetTabController(this.TabHost);			
			CreateTabs();
			
			txtHeaderEmailSignup = FindViewById<EditText>(Resource.Id.txtHeaderEmailSignup);
            btnHeaderEmailSignup = FindViewById<Button>(Resource.Id.btnHeaderEmailSignup);            
			btnHeaderEmailSignup.Click += new EventHandler(btnHeaderEmailSignup_Click);
		}
     
        protected override void OnResume()
        {
            base.OnResume();

            // The setting is checked on every resume, so turning notifications on takes effect the
            // next time this screen returns to the foreground.
            if (SettingManager.IsNotificationEnabled)
            {
                // Register for push notifications
                registrationId = PushClient.GetRegistrationId(this);
                // An empty id means this device has no stored registration. Register does not
                // return the new id; PushHandlerService.OnRegistered receives it.
                if (string.IsNullOrEmpty(registrationId))
                {
                    Log.Verbose(PackageName, "Not Registered.");
                    PushClient.Register(this, PushHandlerBroadcastReceiver.SENDER_IDS);
                }
                else
                {
                    Log.Verbose(PackageName, "Registered: " + registrationId);
                }
            }  
        }
		
		private void btnHeaderEmailSignup_Click(object sender, EventArgs e)
        {
			
			// A minimum length of 1 rejects a blank field first, so the user sees "required"
			// rather than "invalid" for an empty entry.
			if (!Validation.IsMinLengthValid(txtHeaderEmailSignup, 1))
            {
				General.ShowMessageBox(this, "Error", "Email is Required!");
				return;
			}
			
			if (!Validation.IsEmailValid(txtHeaderEmailSignup))
            {
				General.ShowMessageBox(this, "Error", "Invalid Email");
				return;
			}
			
			// The email is kept under the HeaderEmail session key and the field is cleared before
			// switching to tab 2, the signup tab added third in CreateTabs.
			Session.Current["HeaderEmail"] = txtHeaderEmailSignup.Text;
			txtHeaderEmailSignup.Text = "";
			
			SharedApplication.Current.TabController.CurrentTab = 2;
			General.HideKeyboard(txtHeaderEmailSignup);
        }
		
		private View CreateTabView(string text, int drawableId) {
		    // The view is inflated with no parent because the TabHost attaches the indicator
		    // itself when the tab is added.
		    var view = LayoutInflater.From(this).Inflate(Resource.Layout.TabWidgetIndicator, null);
		    var tv = view.FindViewById<TextView>(Resource.Id.tabsText);
		    tv.Text = text;
		    var iconImageView = view.FindViewById<ImageView>(Resource.Id.tabsIcon);
		    iconImageView.SetImageDrawable(Resources.GetDrawable(drawableId));
		    return view;
		}
		
		/// <summary>
		/// The tag serves both as the tab spec's identifier and as the label text drawn by
		/// CreateTabView. Each tab's content is a full activity started from the intent.
		/// </summary>
		private void SetupTab(String tag, int drawableId, System.Type type) {
		    var intent = new Intent(this, type);
		    intent.AddFlags(ActivityFlags.NewTask);
		    var view = CreateTabView(tag, drawableId);
		    
		    var tabSpec = TabHost.NewTabSpec(tag);
		    tabSpec.SetIndicator(view);
		    tabSpec.SetContent(intent);
		    
		    TabHost.AddTab(tabSpec);
		}
		
		protected void CreateTabs() 
		{
			SetupTab("home", Resource.Drawable.tabIcon, typeof(HomeActivity));
			SetupTab("news", Resource.Drawable.newsIcon, typeof(NewsActivity));
		   	SetupTab("signup", Resource.Drawable.activistIcon, typeof(ActivistActivity));
		    SetupTab("action", Resource.Drawable.actionIcon, typeof(ActionActivity));
		    SetupTab("about", Resource.Drawable.aboutIcon, typeof(AboutActivity));
			SetupTab("cost", Resource.Drawable.costIcon, typeof(CostOfImmigrationActivity));
		    
		    // Home, which is added first, is the tab shown at launch.
		    TabHost.CurrentTab = 0;
		}
		
		public override void OnBackPressed()
		{
			// The default back behaviour runs only when the helper reports that it did not handle
			// the press.
			if (!General.ExecuteBackPressHack())
			{
				base.OnBackPressed();
			}
		}
    }
}
