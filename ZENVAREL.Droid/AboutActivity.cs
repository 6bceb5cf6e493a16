/*
 * Shows a two-page about screen held in a ViewSwitcher: a menu page with two image buttons and a
 * WebView page that displays bundled HTML assets. Each button loads its asset, flips the switcher
 * forward and sets currentView to 1. The back handler flips it back and resets currentView to 0,
 * so currentView must stay in step with the child the switcher is showing. Analytics sessions
 * start and stop with the activity, and each detail page is tracked at most once per activity
 * instance.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.SAL;
using ZENVAREL.Droid.Support;
using Google.Analytics.Tracking;

namespace ZENVAREL.Droid
{
    [Activity(Label = "About", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AboutActivity : Activity
    {
        private ImageButton btnAbout;
        private ImageButton btnSeven;
        private ViewSwitcher viewSwitcher;
        private WebView wvContent;

        /// <summary>
        /// 0 means the button page is showing and 1 means the WebView page; only ProcessBackButton
        /// and the two click handlers change it.
        /// </summary>
        private int currentView;
        private bool viewSevenTracked;
        private bool viewAboutDetailTracked;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            SetContentView(Resource.Layout.About);

            this.btnAbout = FindViewById<ImageButton>(Resource.Id.aboutBtnAbout);
            this.btnSeven = FindViewById<ImageButton>(Resource.Id.btnSeven);
            this.viewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.viewSwitcher);
            this.wvContent = FindViewById<WebView>(Resource.Id.wvContent);

            this.btnAbout.Click += new EventHandler(btnAbout_Click);
            this.btnSeven.Click += new EventHandler(btnSeven_Click);

            this.currentView = 0;
        }

        protected override void OnStart()
        {
            base.OnStart();
            EasyTracker.GetInstance(this).ActivityStart(this);
            General.TrackEvent(this, "VIEWOPENED", "ABOUT");
        }

        protected override void OnStop()
        {
            base.OnStop();
            EasyTracker.GetInstance(this).ActivityStop(this);
        }

        protected override void OnResume()
        {
            // The back handler is registered only while the activity is in the foreground and
            // cleared again in OnPause, so a paused activity does not receive it.
            General.SetBackPressHack(this.ProcessBackButton);
            base.OnResume();
        }

        protected override void OnPause()
        {
            General.ClearBackPressHack();
            base.OnPause();
        }

        public bool ProcessBackButton()
        {
            // On the content page, back returns to the buttons instead of closing. For example,
            // after a button tap currentView is 1, so the first back press shows the menu and the
            // second one finishes the activity.
            if (this.currentView == 1)
            {
                this.viewSwitcher.ShowPrevious();
                currentView = 0;
            }
            else
            {
                base.OnBackPressed();
            }
            // The press is reported as handled on both branches.
            return true;
        }

        private void btnSeven_Click(object sender, EventArgs e)
        {
            this.LoadContent("about_seven_principles.html");
            this.viewSwitcher.ShowNext();
            this.currentView = 1;
            
            if (!this.viewSevenTracked)
            {
                General.TrackEvent(this, "VIEWOPENED", "SEVENPRINCIPLES");
                this.viewSevenTracked = true;
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.LoadContent("about.html");
            this.viewSwitcher.ShowNext();
            this.currentView = 1;

            if (!this.viewAboutDetailTracked)
            {
                General.TrackEvent(this, "VIEWOPENED", "ABOUT_DETAIL");
                this.viewAboutDetailTracked = true;
            }
        }

        /// <summary>
        /// The hardware back key goes through the same logic as the registered handler.
        /// </summary>
        public override void OnBackPressed()
        {
            this.ProcessBackButton();
        }

        private void LoadContent(string fileName)
        {
            // The name is resolved inside the app's packaged Content asset folder; for example
            // "about.html" maps to Content/about.html.
            var url = string.Format("file:///android_asset/Content/{0}", fileName);
            this.wvContent.LoadUrl(url);
        }
    }
}
