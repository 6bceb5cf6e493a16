/*
 * Runs the core's services against a server started in the test process. The tests cover the news
 * update, a refused token pair, device registration and activist saving. Server-side effects are
 * read from Printed.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;
using ZENVAREL.Core;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Core.SAL;

namespace ZENVAREL.Tests
{
	/// <summary>
	/// The core's services against the stand-in API server, started in the test process.
	/// </summary>
	public class ServiceTests : AppTest
	{
		private static Activist Ann()
		{
			// A valid activist who helps the group, used by several tests.
			return new Activist() { FirstName = "Ann", LastName = "Lee", Email = "ann@example.org", State = "OR", HelpingOnTheGroup = true };
		}

		[Fact]
		public void UpdateStoresTheLatestNewsNewestFirst()
		{
			StartServer();
			UpdateNews();

			// With 20 records kept, the expected IDs run from 25 down to 6.
			var latest = Enumerable.Range(6, Constants.NewsMaxRecords).Reverse();
			Assert.Equal(latest, NewsManager.Get().Select(n => n.ID));
			var news = NewsManager.Get(25);
			Assert.Equal("Item 25", news.Title);
			Assert.Equal("About 25", news.Description);
			Assert.Equal(new DateTime(2024, 1, 26), news.PublicationDateShort);
			// Item 1 falls outside the newest 20, so it is not stored.
			Assert.Null(NewsManager.Get(1));
		}

		[Fact]
		public void AWrongPairIsRefused()
		{
			StartServer("--public-token", "another");
			Exception error = null;
			var done = new ManualResetEventSlim();
			// Success and failure both set the event, and only failure records the error.
			NewsService.GetLatestNewsAsync(5, news => done.Set(), (news, ex) => { error = ex; done.Set(); });
			// Up to 20 seconds are allowed for either callback.
			Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
			Assert.Equal("Unauthorized", error.Message);

			using (var db = Core.DL.Database.Open())
				db.Insert(new News() { ID = 7, Title = "Kept", PublicationDateShort = DateTime.Today });
			// The refused update leaves the stored item in place.
			UpdateNews();
			Assert.Equal("Kept", Assert.Single(NewsManager.Get()).Title);

			// Save returns -1 when the server refuses it.
			Assert.Equal(-1, new ActivistsService().Save(Ann()));
		}

		[Fact]
		public void TheServerHoldsADeviceFromRegisterToUnRegister()
		{
			StartServer();
			var service = new NotificationService();
			service.RegisterDevice("token-1");
			service.UnRegisterDevice("token-1");
			// Unregistering a token that is no longer held prints nothing more.
			service.UnRegisterDevice("token-1");
			Assert.Equal("registered token-1\nunregistered token-1\n", Printed.ToString());
		}

		[Fact]
		public void SaveReturnsTheServersIdAndThrowsWhenNothingAnswers()
		{
			var service = new ActivistsService();
			// Nothing answers yet, so Save throws instead of returning -1.
			Assert.Throws<WebException>(() => service.Save(Ann()));

			StartServer();
			// The server numbers activists from 1 in save order and reports whether each one is
			// helping.
			Assert.Equal(1, service.Save(Ann()));
			Assert.Equal(2, service.Save(new Activist() { FirstName = "Bo", LastName = "Kim", Email = "bo@example.org", State = "WA" }));
			Assert.Equal("activist 1: Ann Lee ann@example.org OR helping\nactivist 2: Bo Kim bo@example.org WA not helping\n", Printed.ToString());
		}
	}
}
