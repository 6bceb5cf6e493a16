using System;

namespace ZENVAREL.Core
{
	public static class Constants
	{
		/// <summary>
		/// Stored news older than this are fetched again when the news list opens.
		/// </summary>
		public static readonly TimeSpan NewsCacheExpirationSpan = TimeSpan.FromMinutes(30);

		/// <summary>
		/// How many of the latest news NewsManager.Update asks the server for.
		/// </summary>
		public const int NewsMaxRecords = 20;

		/// <summary>
		/// The API's address; the environment variable ZENVAREL_API_URL points it at another server.
		/// </summary>
		public static string ApiUrl
		{
			get { return Environment.GetEnvironmentVariable("ZENVAREL_API_URL") ?? "http://mobileapps.example/api"; }
		}
	}
}
