/*
 * Checks when the news tab fetches from the server and when it shows the stored news. A fetch
 * happens when nothing is stored, when the last update is a full cache span old, or when the
 * session asks for a forced update. With no answer or no network, the stored news shows and
 * loading ends.
 */
using System;
using Xunit;
using ZENVAREL.Core;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Core.DL;
using ZENVAREL.Droid.Support;

namespace ZENVAREL.Tests
{
	/// <summary>
	/// When the news tab fetches the latest news and when it shows the stored ones.
	/// </summary>
	public class NewsCacheTests : AppTest
	{
		[Fact]
		public void NewsAreFetchedWhenNoneAreStoredTheCacheExpiredOrAnUpdateIsForced()
		{
			StartServer();
			// The update time is fresh, but nothing is stored, so the news are still fetched.
			SettingManager.LastNewsUpdate = DateTime.Now;
			StartApp();
			Assert.Contains("row 0: " + Row(25) + "\n", Do("tab news", "wait", "show"));

			WriteNews(30);
			// The server now has item 30, but the cache is fresh, so item 25 stays on top.
			Assert.Contains("row 0: " + Row(25) + "\n", Do("tab home", "tab news", "wait", "show"));
			// Moving the last update back by a full span expires the cache.
			SettingManager.LastNewsUpdate = DateTime.Now - Constants.NewsCacheExpirationSpan;
			Assert.Contains("row 0: " + Row(30) + "\n", Do("tab home", "tab news", "wait", "show"));

			WriteNews(35);
			// The forced update fetches even though the cache was just renewed.
			Session.Current["news_forceupdate"] = true;
			Assert.Contains("row 0: " + Row(35) + "\n", Do("tab home", "tab news", "wait", "show"));
		}

		[Fact]
		public void WithNoAnswerOrNoNetworkTheStoredNewsShow()
		{
			using (var db = Database.Open())
			{
				db.Insert(new News() { ID = 1, Title = "Older", Source = "S", PublicationDateShort = new DateTime(2024, 1, 1) });
				db.Insert(new News() { ID = 2, Title = "Newer", Source = "S", PublicationDateShort = new DateTime(2024, 2, 1) });
			}
			// No server is running, so the two stored items show, newest first.
			StartApp();
			Assert.Contains("list: 2 rows\n  row 0: Newer | S | ", Do("tab news", "wait", "show"));

			StartServer();
			SettingManager.LastNewsUpdate = DateTime.Now - Constants.NewsCacheExpirationSpan;
			StartApp();
			var screen = Do("net off", "tab news", "wait", "show");
			Assert.Contains("list: 2 rows\n  row 0: Newer | S | ", screen);
			Assert.Contains("pbLoading: (hidden)", screen);
		}
	}
}
