using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZENVAREL.Core.BL.Managers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZENVAREL.Tests
{
	/// <summary>
	/// Gives each test a fresh home (so a fresh database) and points the API at a closed port.
	/// </summary>
	public abstract class AppTest
	{
		protected readonly string Home = Directory.CreateTempSubdirectory("zenvarel").FullName;

		protected AppTest()
		{
			Environment.SetEnvironmentVariable("HOME", Home);
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Environment.SetEnvironmentVariable("ZENVAREL_API_URL", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/api");
			listener.Stop();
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
	}
}
