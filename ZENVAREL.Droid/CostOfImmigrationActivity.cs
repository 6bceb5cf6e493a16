/*
 * Lists entries from CostListAdapter and opens CostOfImmigrationDetailsActivity for the one that
 * is tapped. The tapped entry's Id and Name are passed as the "state" and "stateName" intent
 * extras. The details screen reads "state" to choose its page and "stateName" as its title. The
 * opening is tracked once in OnCreate, and the analytics session follows OnStart and OnStop.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Widget;

using ZENVAREL.Droid.Adapters;
using ZENVAREL.Droid.Support;
using Google.Analytics.Tracking;

namespace ZENVAREL.Droid
{
    [Activity(Label = "Cost of Illegal Immigration", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CostOfImmigrationActivity : ListActivity
    {
        #region Implementation of Activity

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.CostOfImmigration);

            this.ListAdapter = new CostListAdapter(this, null);

            General.TrackEvent(this, "VIEWOPENED", "COSTOFILLEGALIMMIGRATION");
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

        #endregion

        #region Implementation of ListActivity

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
			var intent = new Intent(this, typeof(CostOfImmigrationDetailsActivity));
            // The position indexes the adapter directly, so both extras come from the entry on the
            // clicked row.
            intent.PutExtra("state", ((CostListAdapter)this.ListAdapter)[position].Id);
            intent.PutExtra("stateName", ((CostListAdapter)this.ListAdapter)[position].Name);
            this.StartActivity(intent);
        }

        #endregion
    }
}
