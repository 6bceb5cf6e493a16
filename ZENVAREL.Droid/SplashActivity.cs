/*
 * Launcher activity with the splash theme that starts MainActivity at once; NoHistory keeps it off
 * the back stack, so Back never returns here.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using ZENVAREL.Core.BL.Managers;

namespace ZENVAREL.Droid
{
	[Activity (Label = "ZENVAREL", MainLauncher = true, Icon = "@drawable/app_icon"
		         , Theme="@style/Theme.Splash"
		         , NoHistory = true
	          , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class SplashActivity : Activity
	{		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);					
			StartActivity(typeof(MainActivity));
		}		
	}

}
