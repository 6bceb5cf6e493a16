using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android;
using Microsoft.AspNetCore.Builder;
using Xunit;
using ZENVAREL.Core;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Core.SAL;
using ZENVAREL.Droid;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENVAREL.Tests
{
	/// <summary>
	/// Gives each test a fresh home (so a fresh database), points the API at a closed port until
	/// the API server is started, and keeps what the server prints.
	/// </summary>
	public abstract class AppTest : IDisposable
	{
		protected readonly string Home = Directory.CreateTempSubdirectory("zenvarel").FullName;
		protected readonly StringWriter Printed = new StringWriter();
		protected Device Device;
		private readonly TextWriter console = Console.Out;
		private readonly StringWriter screen = new StringWriter();
		private WebApplication server;

		protected AppTest()
		{
			Environment.SetEnvironmentVariable("HOME", Home);
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Environment.SetEnvironmentVariable("ZENVAREL_API_URL", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/api");
			listener.Stop();
			Console.SetOut(Printed);
		}

		/// <summary>
		/// Starts the API server with FILE news.json in the home: by default more news than the app
		/// asks for, item i ("Item i", "About i", source "Tests") dated January 1, 2024 plus i days.
		/// </summary>
		protected void StartServer(params string[] options)
		{
			var newsFile = Path.Combine(Home, "news.json");
			if (!File.Exists(newsFile))
				WriteNews(Constants.NewsMaxRecords + 5);
			server = ApiServer.ApiServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--news", newsFile }.Concat(options).ToArray());
			server.StartAsync().Wait();
			Environment.SetEnvironmentVariable("ZENVAREL_API_URL", server.Urls.First() + "/api");
			// The process's first request pays for starting RestSharp and the server, which can
			// outlast the second of quiet that the device's wait gives; it is made here, unstored.
			var warm = new ManualResetEventSlim();
			NewsService.GetLatestNewsAsync(1, news => warm.Set(), (news, ex) => warm.Set());
			warm.Wait(TimeSpan.FromSeconds(20));
		}

		protected void WriteNews(int count)
		{
			var items = Enumerable.Range(1, count).Select(i => string.Format(
				"{{\"ID\":{0},\"Title\":\"Item {0}\",\"Description\":\"About {0}\",\"Source\":\"Tests\",\"PublicationDateShort\":\"{1:yyyy-MM-dd}\"}}",
				i, new DateTime(2024, 1, 1).AddDays(i)));
			File.WriteAllText(Path.Combine(Home, "news.json"), "[" + string.Join(",", items) + "]");
		}

		/// <summary>A news list row of item i of the server's news.</summary>
		protected static string Row(int item)
		{
			return string.Format("Item {0} | Tests | {1}", item, new DateTime(2024, 1, 1).AddDays(item).ToShortDateString());
		}

		/// <summary>Starts the app on a new device; returns what the device printed.</summary>
		protected string StartApp()
		{
			Device = new Device(typeof(MainActivity).Assembly, screen);
			Device.Start();
			return screen.ToString();
		}

		/// <summary>Types the lines into the device; returns what it printed for them.</summary>
		protected string Do(params string[] lines)
		{
			int from = screen.GetStringBuilder().Length;
			foreach (var line in lines)
				Device.Execute(line);
			return screen.ToString().Substring(from);
		}

		/// <summary>Runs NewsManager.Update and waits until it finishes.</summary>
		protected static void UpdateNews()
		{
			var finished = new ManualResetEventSlim();
			EventHandler handler = (s, e) => finished.Set();
			NewsManager.UpdateFinished += handler;
			try
			{
				NewsManager.Update();
				Assert.True(finished.Wait(TimeSpan.FromSeconds(20)));
			}
			finally
			{
				NewsManager.UpdateFinished -= handler;
			}
		}

		public void Dispose()
		{
			Console.SetOut(console);
			if (server != null)
				server.DisposeAsync().AsTask().Wait();
		}
	}
}
