/*
 * Lets the user switch push notifications on or off with one checkbox. OnCreate loads the layout
 * and wires the click handler. OnResume reloads the stored setting each time the screen comes
 * back, so the box matches it. A click saves the new state and then registers or unregisters this
 * device with the push client.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using ZENVAREL.Core.BL.Managers;
using Android.Webkit;
using PushSharp.Client;
using ZENVAREL.Droid.Support;

namespace ZENVAREL.Droid
{
    [Activity(Label = "Settings", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Main")]
	public class SettingsActivity : Activity
	{
        private CheckBox chkEnableNotifications;
       
		protected override void OnCreate (Bundle bundle)
		{			
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Settings);
            Title = "Settings";

			ZENVAREL.Droid.Support.General.CenterWindowTitle (this);

            chkEnableNotifications = FindViewById<CheckBox>(Resource.Id.chkEnableNotifications);

            chkEnableNotifications.Click += chkEnableNotifications_Click;
		}

        protected override void OnResume()
        {
            base.OnResume();

            // Runs after OnCreate, so the checkbox field is already bound here.
            chkEnableNotifications.Checked = SettingManager.IsNotificationEnabled;
        }

        void chkEnableNotifications_Click(object sender, EventArgs e)
        {
            SettingManager.IsNotificationEnabled = chkEnableNotifications.Checked;

            // Checked already holds the toggled value when Click fires, so it is the new choice.
            if (chkEnableNotifications.Checked)	
                PushClient.Register(this, PushHandlerBroadcastReceiver.SENDER_IDS);
            else
                PushClient.UnRegister(this);
        }
    }
}
