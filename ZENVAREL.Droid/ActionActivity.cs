/*
 * Shows a take-action menu of four image buttons. Three of them record a LINK_CLICKED analytics
 * event and then hand a fixed web address to whichever app handles ACTION_VIEW intents, which
 * leaves this app. The fourth stays in the app and switches the shared tab controller to another
 * tab. The opening of the screen is tracked once in OnCreate, while the analytics activity session
 * is started in OnStart and stopped in OnStop.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using ZENVAREL.Droid.Support;
using Android.Net;
using Android.Content;

using Google.Analytics.Tracking;

namespace ZENVAREL.Droid
{
    [Activity(Label = "Take Action", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActionActivity : Activity
    {
        private ImageButton btnEmailAlerts;
        private ImageButton btnDonate;
        private ImageButton btnFacebook;
        private ImageButton btnTwitter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Action);

            this.btnEmailAlerts = FindViewById<ImageButton>(Resource.Id.btnEmailAlerts);
            this.btnDonate = FindViewById<ImageButton>(Resource.Id.btnDonate);
            this.btnFacebook = FindViewById<ImageButton>(Resource.Id.btnFacebook);
            this.btnTwitter = FindViewById<ImageButton>(Resource.Id.btnTwitter);

            this.btnEmailAlerts.Click += new EventHandler(this.btnEmailAlerts_Click);
            this.btnDonate.Click += new EventHandler(this.btnDonate_Click);
            this.btnFacebook.Click += new EventHandler(this.btnFacebook_Click);
            this.btnTwitter.Click += new EventHandler(this.btnTwitter_Click);

            // This is tracked in OnCreate rather than OnStart, so coming back from a browser does
            // not log a second opening.
            General.TrackEvent(this, "VIEWOPENED", "ACTION");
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

        private void btnTwitter_Click(object sender, EventArgs e)
        {
            // The event is logged before StartActivity, so the click is counted even if starting
            // the viewer fails.
            General.TrackEvent(this, "LINK_CLICKED", "ACTION", "TWITTER");

            var uri = Android.Net.Uri.Parse("http://www.campaign-site.example/twitter/");
            var intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            General.TrackEvent(this, "LINK_CLICKED", "ACTION", "FACEBOOK");

            var uri = Android.Net.Uri.Parse("http://www.campaign-site.example/facebook/");
            var intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);
        }

        private void btnDonate_Click(object sender, EventArgs e)
        {
            General.TrackEvent(this, "LINK_CLICKED", "ACTION", "DONATION");

            var uri = Android.Net.Uri.Parse("https://donate.example/mobile/?initiativekey=YOUR_INITIATIVE_KEY");
            var intent = new Intent(Intent.ActionView, uri);
            this.StartActivity(intent);
        }

        private void btnEmailAlerts_Click(object sender, EventArgs e)
        {
            // This switches the shared tab controller to the tab at index 2 instead of opening a
            // link, and it records no analytics event.
            SharedApplication.Current.TabController.CurrentTab = 2;
        }
    }
}
