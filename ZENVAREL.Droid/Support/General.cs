/*
 * Static helpers shared by activities: a back-press override slot, a network check, window-title
 * centering, keyboard hiding, a one-button alert and analytics events. The slot holds one delegate
 * at a time for the whole process, so setting it replaces any earlier one, and it keeps answering
 * until cleared.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Net;
using Google.Analytics.Tracking;

namespace ZENVAREL.Droid.Support
{
	public class General
	{				
		private static Func<bool> BackPressHack;	

		public static void SetBackPressHack(Func<bool> value) 
		{
			ZENVAREL.Droid.Support.General.BackPressHack = value;
		}

		public static bool ExecuteBackPressHack()
		{
			// With no delegate set, returns false so the caller falls back to its normal back
			// handling.
			if (BackPressHack != null) 
				return BackPressHack();
			
			return false;
		}

		public static void ClearBackPressHack()
		{
			BackPressHack = null;
		}

		public static bool IsNetworkAvailable() {
			ConnectivityManager connectivityManager = (ConnectivityManager) Application.Context.GetSystemService (Context.ConnectivityService);
			NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
			// False when there is no active network, or when it exists but is not connected.
			return activeNetworkInfo != null && activeNetworkInfo.IsConnected; 
		}

		public static void CenterWindowTitle (Activity activity)
		{
			TextView tv = activity.FindViewById<TextView> (Android.Resource.Id.Title);
			if (tv != null) {
				tv.Gravity = GravityFlags.Center;
			}
		}

		/// <summary>
		/// Searches depth-first. At the first child that has focus, it hides the soft keyboard
		/// using that view's window token and stops with true. It returns false if no descendant
		/// has focus.
		/// </summary>
		public static bool HideKeyboardRecursive(ViewGroup rootNode)
		{
			bool result = false;

			var inputMethodManager = (InputMethodManager)Application.Context.GetSystemService(Context.InputMethodService);
			for (int i = 0; i < rootNode.ChildCount; i++)
			{
				View node = rootNode.GetChildAt(i);

				if (node.HasFocus)
				{
					inputMethodManager.HideSoftInputFromWindow(node.WindowToken, 0);
					return true;
				}
				else if (node is ViewGroup)
				{
					result = HideKeyboardRecursive((ViewGroup)node);

					if (result)
						break;
				}
			}

			return result;
		}

		public static void HideKeyboard(EditText element)
		{						
			InputMethodManager inputMethodManager = (InputMethodManager)Application.Context.GetSystemService(Context.InputMethodService);
			inputMethodManager.HideSoftInputFromWindow(element.WindowToken, 0);
		}


		public static void ShowMessageBox(Activity context, string title, string message) {			
			AlertDialog.Builder builder = new AlertDialog.Builder(context);

		    builder.SetTitle(title)
				.SetMessage(message)
				.SetNeutralButton("OK", (sender, args) => {
					AlertDialog dialog = (AlertDialog)sender;
					dialog.Dismiss();
				})
				.Show();			
		}
		
		public static void TrackEvent(Activity context, string eventName
									  , string data01 = null, string data02=null, string data03 = null)
		{		
			if (eventName == "VIEWOPENED")	
				return; //prevent OPENED events from cluttering the tracking
			
			EasyTracker easy = EasyTracker.GetInstance(context);
			// A null data01 or data02 is sent as an empty string, and the fourth argument is null.
			easy.Send(MapBuilder.CreateEvent(eventName, data01 ?? "", data02 ?? "", null).Build());
		}
	}
}
