/*
 * Shows the HTML page for one state from the packaged Content/Cost assets in a WebView. The state
 * code arrives in the "state" intent extra and the window title in "stateName"; without the code,
 * only an error box is shown. Any exception thrown while loading is caught and reported together
 * with the state code. The opening event is logged whatever the outcome.
 */
using System;

using Android.App;
using Android.OS;

using Android.Webkit;

using ZENVAREL.Droid.Adapters;
using ZENVAREL.Droid.Support;
using Google.Analytics.Tracking;

namespace ZENVAREL.Droid
{
	[Activity(Label = "Cost of Immigration - Details", Theme="@style/Theme.Main", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CostOfImmigrationDetailsActivity : Activity
    {
        private WebView wvContent;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CostOfImmigrationDetails);
            this.wvContent = this.FindViewById<WebView>(Resource.Id.wvContent);

            // A null code means the intent arrived without the "state" extra that
            // CostOfImmigrationActivity sets.
            var stateCode = this.Intent.GetStringExtra("state");
            if (stateCode != null)
            {
                this.Title = this.Intent.GetStringExtra("stateName");
                General.CenterWindowTitle(this);

                try
                {
                    this.LoadContent(stateCode);
                }
                catch (Exception)
                {
                    General.ShowMessageBox(this, "Error", string.Format("State {0} could not be loaded.", stateCode));
                }
            }
            else
            {
                General.ShowMessageBox(this, "Error", "State Not Selected");
            }
            // This is logged on the success path and on both error paths.
            General.TrackEvent(this, "VIEWOPENED", "COSTOFILLEGALIMMIGRATION_DETAILS");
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

        private void LoadContent(string state)
        {
			// The code becomes the file name; for example the code "AB" loads Content/Cost/AB.html
			// from the app's assets.
			var url = string.Format("file:///android_asset/Content/Cost/{0}.html", state);
            this.wvContent.LoadUrl(url);
        }
    }
}
