/*
 * Drives the app through whole user jobs as text commands and checks the screen text and logs that
 * come back. Each test starts the app and, where it needs a server, starts one first. Do runs its
 * steps in order and returns their output. show prints the current screen. wait lets background
 * work finish before the next step. Printed collects what the server reports, such as saved
 * activists and registered devices. The expected analytics lines show when activities start and
 * stop and which links were tapped.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Xunit;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Droid;
using ZENVAREL.Droid.Support;

namespace ZENVAREL.Tests
{
	/// <summary>
	/// The jobs of JOBS.md, each run from the app's start on the Android stand-in's device.
	/// </summary>
	public class JobTests : AppTest
	{
		/// <summary>
		/// Pipe-separated steps that fill and submit a valid signup form. The spinner pick at index
		/// 45 is Puerto Rico, which the server later reports as PR.
		/// </summary>
		private const string Signup = "tab signup|type firstName Ann|type lastName Lee|type emailAddress ann@example.org|type mobile 555|type address 1 Main St|type city Salem|type zipcode 97301|pick spinnerState 45|tap chbHelping|tap btnSubmit";

		[Fact]
		public void StartOpensMainActivityWithSixTabsAndBackClosesTheApp()
		{
			StartApp();
			var screen = Do("show");
			Assert.StartsWith("MainActivity \"ZENVAREL\" tab home: HomeActivity \"Home\"\n", screen);
			// The regex takes every tab label in screen order, so this checks all six tabs and
			// their order.
			Assert.Equal("home news signup action about cost", string.Join(" ", Regex.Matches(screen, "tabsText: \"(\\w+)\"").Select(m => m.Groups[1].Value)));
			Assert.Contains("txtHeaderEmailSignup: \"\"", screen);
			// Back on the first screen closes the app rather than changing tab.
			Assert.EndsWith("app closed\n", Do("back"));
		}

		[Fact]
		public void HeaderEmailSignupFillsTheSignupTabOnceAndOnlyAnEmptyField()
		{
			StartApp();
			// Each error dialog is dismissed with ok before the next step; "bob" fails because it
			// has no domain part.
			Assert.Contains("dialog: Error: Email is Required!", Do("tap btnHeaderEmailSignup"));
			Assert.Contains("dialog: Error: Invalid Email", Do("ok", "type txtHeaderEmailSignup bob", "tap btnHeaderEmailSignup"));
			// A valid address moves to the signup tab, clears the header field and copies the
			// address into the form without raising the keyboard.
			var screen = Do("ok", "type txtHeaderEmailSignup bob@example.org", "tap btnHeaderEmailSignup", "show");
			Assert.Contains("tab signup: ActivistActivity", screen);
			Assert.Contains("txtHeaderEmailSignup: \"\"", screen);
			Assert.Contains("emailAddress: \"bob@example.org\"", screen);
			Assert.DoesNotContain("keyboard shown", screen);

			// The form field already holds the first address, so the second one does not overwrite
			// it.
			Assert.Contains("emailAddress: \"bob@example.org\"", Do("tab home", "type txtHeaderEmailSignup cy@example.org", "tap btnHeaderEmailSignup", "show"));
			// Once the field is emptied, the next visit fills it with the address given last, and
			// the following visit leaves it empty, so each address fills the form only once.
			Assert.Contains("emailAddress: \"cy@example.org\"", Do("type emailAddress", "tab home", "tab signup", "show"));
			Assert.Contains("emailAddress: \"\"", Do("type emailAddress", "tab home", "tab signup", "show"));
		}

		[Fact]
		public void HomeButtonsSwitchTabsOpenSettingsAndTheDonationPage()
		{
			StartApp();
			var tabs = new[] { "btnNews news", "btnActivist signup", "btnTakeAction action", "btnAbout about", "btnCost cost" };
			// Each entry is "button tab", split at the space, and is tapped from the home tab.
			foreach (var pair in tabs.Select(t => t.Split(' ')))
				Assert.Contains("tab " + pair[1] + ":", Do("tab home", "tap " + pair[0], "show"));
			// The analytics event is logged before the browser opens.
			Assert.Contains("analytics: event=LINK_CLICKED action=HOME label=DONATION\nbrowser: https://donations.example/mobile/", Do("tab home", "tap btnDonate"));
			// Settings opens as a separate activity, so its screen follows the main activity's
			// stop line.
			Assert.StartsWith("SettingsActivity \"Settings\"", Do("tap btnSettings", "show").Split("analytics: stop MainActivity\n").Last());
		}

		[Fact]
		public void NewsListFetchesStoresAndListsTheLatestNewsNewestFirst()
		{
			StartServer();
			StartApp();
			// Before wait the loading bar has no hidden mark, so it is showing while the fetch
			// runs.
			Assert.Contains("pbLoading:\n", Do("tab news", "show"));
			var screen = Do("wait", "show");
			Assert.Contains("pbLoading: (hidden)", screen);
			// The server's newest item is 25, so rows run 25, 24, and so on; 20 rows are listed
			// and 20 are stored.
			Assert.Contains("list: 20 rows\n  row 0: " + Row(25) + "\n  row 1: " + Row(24) + "\n", screen);
			Assert.Equal(20, NewsManager.Get().Count);
		}

		[Fact]
		public void NewsDetailsShowTheItemAndBackReturnsToTheList()
		{
			StartServer();
			StartApp();
			// Row 1 is item 24; its page loads the title and description against the app's Content
			// asset folder.
			var screen = Do("tab news", "wait", "row 1", "show");
			Assert.Contains("NewsDetailsActivity \"Top News\"\nwvContent: file:///android_asset/Content/ | Item 24 About 24\n", screen);
			Assert.Contains("tab news: NewsActivity", Do("back", "show"));

			// Starting the details activity with an ID that is not stored must show an error
			// rather than a page.
			Application.Context.StartActivity(new Intent(Application.Context, typeof(NewsDetailsActivity)).PutExtra("NewsID", 99));
			Assert.Contains("dialog: Error: News 99 could not be loaded.", Do("show"));
		}

		[Fact]
		public void ActivistSignupSavesAndThanksThenHomeResetsTheForm()
		{
			StartServer();
			StartApp();
			// The form stays on a saving dialog until the save answer arrives after wait.
			Assert.Contains("dialog: Saving...", Do(Signup.Split('|')));
			var screen = Do("wait", "show");
			Assert.Contains("activist 1: Ann Lee ann@example.org PR helping", Printed.ToString());
			// On success the form is hidden and only the thanks view with its Home button is left.
			Assert.Contains("svSignup: (hidden)", screen);
			Assert.Contains("btnHome: \"Home\"\n", screen);
			Assert.DoesNotContain("dialog:", screen);
			Assert.Contains("tab home:", Do("tap btnHome", "show"));
			// Returning to signup shows the form again.
			Assert.Contains("svSignup:\n", Do("tab signup", "show"));
		}

		[Fact]
		public void SignupRefusesBadFieldsAndReportsTheServersRefusalAndNoAnswer()
		{
			StartApp();
			// The email has no dot in its domain and the city is only spaces, so all seven fields
			// and the unpicked state are marked.
			var screen = Do("tab signup", "type emailAddress ann@example", "type city  ", "tap btnSubmit", "show");
			Assert.Contains("dialog: Error: There are validation error, please fix them and try again.", screen);
			foreach (var field in new[] { "firstName", "lastName", "emailAddress", "mobile", "address", "city", "zipcode" })
				Assert.Matches(field + ": \"[^\"]*\" \\(background edittext_error_bg\\)", screen);
			Assert.Contains("spinnerState: \"(select state)\" (background spinner_error_bg)", screen);

			// No server is running yet, so a valid form gets the could-not-save error.
			Assert.Contains("dialog: Error: Your information could not be saved.", Do(new[] { "ok" }.Concat(Signup.Split('|')).Append("wait").ToArray()));
			// Dismissing that error clears the error marks left from the failed validation.
			Assert.DoesNotContain("edittext_error_bg", Do("ok", "show"));

			// The form is still filled, so submitting again reaches a server that refuses the
			// token and gives a different message.
			StartServer("--public-token", "another");
			Assert.Contains("dialog: Error: The Server could not save your information.", Do("tap btnSubmit", "wait"));
		}

		[Fact]
		public void TakeActionSwitchesToSignupAndOpensTrackedPages()
		{
			StartApp();
			Assert.Contains("tab signup:", Do("tab action", "tap btnEmailAlerts", "show"));
			// Each link logs its label before opening its page.
			var output = Do("tab action", "tap btnDonate", "tap btnFacebook", "tap btnTwitter");
			Assert.Contains("label=DONATION\nbrowser: https://donate.example/mobile/", output);
			Assert.Contains("label=FACEBOOK\nbrowser: http://www.campaign-site.example/facebook/", output);
			Assert.Contains("label=TWITTER\nbrowser: http://www.campaign-site.example/twitter/", output);
		}

		[Fact]
		public void AboutShowsItsPagesAndBackReturnsThenLeaves()
		{
			StartApp();
			Assert.Contains("wvContent: file:///android_asset/Content/about.html | About\n", Do("tab about", "tap aboutBtnAbout", "show"));
			// Back from a page returns to the about buttons, and a second back closes the app.
			Assert.Contains("aboutBtnAbout:\n", Do("back", "show"));
			Assert.Contains("Content/about_seven_principles.html | Seven Principles\n", Do("tap btnSeven", "show"));
			Assert.EndsWith("app closed\n", Do("back", "back"));
		}

		[Fact]
		public void CostListsStatesWithoutTerritoriesAndLeavesTheSignupStatesWhole()
		{
			StartApp();
			var list = Do("tab cost", "show");
			// 58 states minus the seven territories matched below leaves 51 rows: the 50 states
			// and the District of Columbia.
			Assert.Contains("list: 51 rows\n", list);
			Assert.Contains("row 8: District of Columbia\n", list);
			Assert.DoesNotMatch("Samoa|Guam|Marshall|Mariana|Palau|Puerto|Virgin Islands", list);
			// Row 43 is Texas, and its page is loaded from the Cost folder by the state code.
			Assert.Contains("CostOfImmigrationDetailsActivity \"Texas\"\nwvContent: file:///android_asset/Content/Cost/TX.html | Texas\n", Do("row 43", "show"));
			Assert.Contains("tab cost:", Do("back", "show"));

			// The territories are dropped only from this list; signup still offers all 58.
			Assert.Equal(58, StatesHelper.GetStates().Count);
			Assert.Contains("spinnerState: \"Puerto Rico\"", Do("tab signup", "pick spinnerState 45", "show"));
		}

		[Fact]
		public void SettingsTurnPushOffAndOnAndSurviveARestart()
		{
			StartServer();
			StartApp();
			// Push registration runs when the app resumes and finishes during wait.
			Do("wait");
			var token = SettingManager.NotificationToken;
			Assert.Contains("chkEnableNotifications: [x]", Do("tap btnSettings", "show"));
			// Unchecking unregisters the stored token and then clears it.
			Do("tap chkEnableNotifications", "wait");
			Assert.Null(SettingManager.NotificationToken);
			Assert.EndsWith("unregistered " + token + "\n", Printed.ToString());

			// After a restart the box stays unchecked, and checking it registers the same token
			// again.
			StartApp();
			Assert.Contains("chkEnableNotifications: [ ]", Do("wait", "tap btnSettings", "show"));
			Do("tap chkEnableNotifications", "wait");
			Assert.Equal(token, SettingManager.NotificationToken);
			Assert.EndsWith("unregistered " + token + "\nregistered " + token + "\n", Printed.ToString());
		}

		[Fact]
		public void ResumeRegistersForPushOnceAndSendsTheTokenToTheServer()
		{
			StartServer();
			StartApp();
			Do("wait");
			var token = SettingManager.NotificationToken;
			Assert.StartsWith("APA91", token);
			Assert.Equal("registered " + token + "\n", Printed.ToString());

			// Coming back from settings resumes the main activity, but a token is already stored,
			// so it does not register again.
			Do("tap btnSettings", "back", "wait");
			Assert.Equal("registered " + token + "\n", Printed.ToString());
		}

		[Fact]
		public void PushAlertsShowNotificationOneWhichOpensMainActivity()
		{
			StartApp();
			// Every alert uses notification ID 1, so the second alert replaces the first.
			Assert.Contains("notification 1: Civic Advocacy Alliance: Vote today\n", Do("push alert=Vote today", "wait"));
			var screen = Do("push alert=Polls close at 8", "wait", "show");
			Assert.Equal("notification 1: Civic Advocacy Alliance: Polls close at 8 (ticker: ZENVAREL: Polls close at 8)", screen.Split('\n').Single(l => l.StartsWith("notification 1") && l.Contains("ticker")));
			// notice taps the notification, which starts the main activity anew and removes the
			// notification.
			screen = Do("tab action", "notice", "show");
			Assert.Contains("analytics: start MainActivity\nanalytics: start HomeActivity\n", screen);
			Assert.DoesNotContain("notification 1", screen.Substring(screen.LastIndexOf("MainActivity \"ZENVAREL\"")));
			// Back returns to the tab that was open before the notification.
			Assert.Contains("tab action:", Do("back", "show"));

			// An alert that comes at this point is expected to carry no ticker text.
			Assert.DoesNotContain("(ticker", Do("push alert=Later", "wait", "tab news", "show"));
		}

		[Fact]
		public void AnalyticsGetScreenStartsStopsAndLinksButNoViewOpened()
		{
			// StartApp returns its own output, so the startup analytics come first.
			var output = StartApp() + Do("tab action", "tap btnTwitter", "tab about", "tap btnSeven");
			// A tab switch stops the old child activity before the new one starts.
			Assert.StartsWith("analytics: start MainActivity\nanalytics: start HomeActivity\nanalytics: stop HomeActivity\nanalytics: start ActionActivity\n", output);
			Assert.Contains("analytics: event=LINK_CLICKED action=ACTION label=TWITTER\n", output);
			Assert.Contains("analytics: stop ActionActivity\nanalytics: start AboutActivity\n", output);
			Assert.DoesNotContain("VIEWOPENED", output);
		}
	}
}
