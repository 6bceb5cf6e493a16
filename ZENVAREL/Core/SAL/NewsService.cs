/*
 * Fetches the latest news from the /news endpoint and reports the result through one of two
 * callbacks rather than a return value. The security parameters and GetNewsArgs are both flattened
 * onto the request. The request runs asynchronously, so the method returns before any callback
 * fires.
 */
using System;
using System.Collections.Generic;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.BL.Managers;
using RestSharp;
using System.Net;

namespace ZENVAREL.Core.SAL
{
	public static class NewsService
	{
		public static void GetLatestNewsAsync(int maxRecords, Action<IEnumerable<News>> onSuccess, Action<IEnumerable<News>, Exception> onError)
		{
			try
			{
				var client = new RestClient(Constants.ApiUrl);
				var request = new RestRequest("/news");

				//Add Security parameters
				var secObj = SecurityHelper.GetSecurityParametersAsObject();
				request.AddObject(secObj);

				//Add getnewsargs
				GetNewsArgs args = new GetNewsArgs();
				args.DeviceType = (int)DeviceType.Android;
				args.IncludeStrippedDescription = false;
				args.MaxRecords = maxRecords;
				args.NativeSubscriptionId = SettingManager.NotificationToken;
				request.AddObject(args);

				// Only an OK response without an ErrorException counts as success. An OK response
				// that still carries an ErrorException goes to onError with whatever Data was
				// parsed.
				client.ExecuteAsync<List<News>>(request, (res, req) =>
				{
					if (res.StatusCode == HttpStatusCode.OK)
					{
						if (res.ErrorException == null)
						{
							onSuccess(res.Data);
						}
						else
						{
							onError(res.Data, res.ErrorException);
						}
					}
					else if (res.StatusCode == HttpStatusCode.Unauthorized)
					{
						onError(res.Data, new Exception("Unauthorized"));
					}
					else
					{
						onError(res.Data, new Exception(res.StatusDescription, res.ErrorException));
					}
				});
			}
			catch (Exception ex)
			{
				// Failures while building the request reach onError synchronously, with null data.
				onError(null, ex);
			}
		}
	}
}
