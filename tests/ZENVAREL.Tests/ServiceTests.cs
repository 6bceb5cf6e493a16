using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Microsoft.AspNetCore.Builder;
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
	public class ServiceTests : AppTest, IDisposable
	{
		private readonly string newsFile;
		private WebApplication server;

		public ServiceTests()
		{
			// More news than the app asks for, oldest first in the file: item i is dated January 1 plus i days.
			newsFile = Path.Combine(Home, "news.json");
			var items = Enumerable.Range(1, Constants.NewsMaxRecords + 5).Select(i => string.Format(
				"{{\"ID\":{0},\"Title\":\"Item {0}\",\"Description\":\"About {0}\",\"Source\":\"Tests\",\"PublicationDateShort\":\"{1:yyyy-MM-dd}\"}}",
				i, new DateTime(2024, 1, 1).AddDays(i)));
			File.WriteAllText(newsFile, "[" + string.Join(",", items) + "]");
		}

		private void Start(params string[] options)
		{
			server = ApiServer.ApiServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--news", newsFile }.Concat(options).ToArray());
			server.StartAsync().Wait();
			Environment.SetEnvironmentVariable("ZENVAREL_API_URL", server.Urls.First() + "/api");
		}

		public void Dispose()
		{
			if (server != null)
				server.DisposeAsync().AsTask().Wait();
		}

		private static string[] Printed(Action action)
		{
			var console = Console.Out;
			var printed = new StringWriter();
			Console.SetOut(printed);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		}

		private static Activist Ann()
		{
			return new Activist() { FirstName = "Ann", LastName = "Lee", Email = "ann@example.org", State = "OR", HelpingOnTheGroup = true };
		}

		[Fact]
		public void UpdateStoresTheLatestNewsNewestFirst()
		{
			Start();
			UpdateNews();

			var latest = Enumerable.Range(6, Constants.NewsMaxRecords).Reverse();
			Assert.Equal(latest, NewsManager.Get().Select(n => n.ID));
			var news = NewsManager.Get(25);
			Assert.Equal("Item 25", news.Title);
			Assert.Equal("About 25", news.Description);
			Assert.Equal(new DateTime(2024, 1, 26), news.PublicationDateShort);
			Assert.Null(NewsManager.Get(1));
		}

		[Fact]
		public void AWrongPairIsRefused()
		{
			Start("--public-token", "another");
			Exception error = null;
			var done = new ManualResetEventSlim();
			NewsService.GetLatestNewsAsync(5, news => done.Set(), (news, ex) => { error = ex; done.Set(); });
			Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
			Assert.Equal("Unauthorized", error.Message);

			using (var db = Core.DL.Database.Open())
				db.Insert(new News() { ID = 7, Title = "Kept", PublicationDateShort = DateTime.Today });
			UpdateNews();
			Assert.Equal("Kept", Assert.Single(NewsManager.Get()).Title);

			Assert.Equal(-1, new ActivistsService().Save(Ann()));
		}

		[Fact]
		public void TheServerHoldsADeviceFromRegisterToUnRegister()
		{
			Start();
			var service = new NotificationService();
			var printed = Printed(() =>
			{
				service.RegisterDevice("token-1");
				service.UnRegisterDevice("token-1");
				service.UnRegisterDevice("token-1");
			});
			Assert.Equal(new[] { "registered token-1", "unregistered token-1" }, printed);
		}

		[Fact]
		public void SaveReturnsTheServersIdAndThrowsWhenNothingAnswers()
		{
			var service = new ActivistsService();
			Assert.Throws<WebException>(() => service.Save(Ann()));

			Start();
			var printed = Printed(() =>
			{
				Assert.Equal(1, service.Save(Ann()));
				Assert.Equal(2, service.Save(new Activist() { FirstName = "Bo", LastName = "Kim", Email = "bo@example.org", State = "WA" }));
			});
			Assert.Equal(new[] { "activist 1: Ann Lee ann@example.org OR helping", "activist 2: Bo Kim bo@example.org WA not helping" }, printed);
		}
	}
}
