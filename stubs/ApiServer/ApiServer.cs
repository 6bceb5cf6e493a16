// Stand-in for the app's API server (the code names http://mobileapps.example/api): a small working
// replacement that answers the news from a JSON file and keeps the device registrations and the
// activists it is sent in memory only, printing one line for each thing it stores or drops.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace ZENVAREL.ApiServer
{
	public static class ApiServer
	{
		public static void Main(string[] args)
		{
			Create(args).Run();
		}

		/// <summary>
		/// Options: --urls, --news FILE (a JSON array of news, read at each request), --application-id
		/// and --public-token (the pair every request must carry, by default the one the app sends).
		/// </summary>
		public static WebApplication Create(string[] args)
		{
			var builder = WebApplication.CreateBuilder(args);
			builder.Logging.ClearProviders();
			string newsFile = builder.Configuration["news"];
			string applicationId = builder.Configuration["application-id"] ?? "YOUR_APPLICATION_ID";
			string publicToken = builder.Configuration["public-token"] ?? "YOUR_PUBLIC_TOKEN";
			var registrations = new ConcurrentDictionary<string, string>();
			var activists = new ConcurrentDictionary<int, Dictionary<string, string>>();
			int lastActivistId = 0;

			RequestDelegate Handle(Func<Dictionary<string, string>, IResult> answer)
			{
				return async context =>
				{
					var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					foreach (var q in context.Request.Query)
						p[q.Key] = q.Value;
					if (context.Request.HasFormContentType)
						foreach (var f in await context.Request.ReadFormAsync())
							p[f.Key] = f.Value;
					bool allowed = Get(p, "ApplicationId") == applicationId && Get(p, "PublicToken") == publicToken;
					await (allowed ? answer(p) : Results.Unauthorized()).ExecuteAsync(context);
				};
			}

			var app = builder.Build();
			app.MapGet("/api/news", Handle(p =>
			{
				var news = JsonNode.Parse(File.ReadAllText(newsFile)).AsArray()
					.OrderByDescending(n => DateTime.Parse((string)n["PublicationDateShort"], CultureInfo.InvariantCulture))
					.AsEnumerable();
				int max;
				if (int.TryParse(Get(p, "MaxRecords"), out max))
					news = news.Take(max);
				return Results.Content("[" + string.Join(",", news.Select(n => n.ToJsonString())) + "]", "application/json");
			}));
			app.MapPost("/api/notification", Handle(p =>
			{
				string token = Get(p, "NativeSubscriptionId"), old = Get(p, "OldNativeSubscriptionId");
				if (string.IsNullOrEmpty(token))
					return Results.BadRequest();
				if (!string.IsNullOrEmpty(old) && registrations.TryRemove(old, out _))
					Console.WriteLine("unregistered " + old);
				registrations[token] = Get(p, "DeviceType");
				Console.WriteLine("registered " + token);
				return Results.Ok();
			}));
			app.MapDelete("/api/notification", Handle(p =>
			{
				string token = Get(p, "NativeSubscriptionId");
				if (token != null && registrations.TryRemove(token, out _))
					Console.WriteLine("unregistered " + token);
				return Results.Ok();
			}));
			app.MapPost("/api/activist", Handle(p =>
			{
				int id = Interlocked.Increment(ref lastActivistId);
				var fields = new[] { "FirstName", "LastName", "Email", "MobilePhone", "Address", "City", "State", "Zip", "HelpingOnTheGroup" };
				var activist = fields.ToDictionary(f => f, f => Get(p, f));
				activists[id] = activist;
				bool helping;
				bool.TryParse(activist["HelpingOnTheGroup"], out helping);
				Console.WriteLine("activist {0}: {1} {2} {3} {4} {5}", id, activist["FirstName"], activist["LastName"],
					activist["Email"], activist["State"], helping ? "helping" : "not helping");
				return Results.Text(id.ToString(CultureInfo.InvariantCulture));
			}));
			return app;
		}

		private static string Get(Dictionary<string, string> parameters, string name)
		{
			string value;
			return parameters.TryGetValue(name, out value) ? value : null;
		}
	}
}
