using System;
using System.Net;
using RestSharp;
using ZENVAREL.Core.BL;

namespace ZENVAREL.Core.SAL
{
	/// <summary>
	/// Sends the request synchronously, like NotificationService, so the caller blocks until the
	/// server replies.
	/// </summary>
	public class ActivistsService
	{
		/// <summary>
		/// Returns the id the server gives the activist, or -1 when the server refuses it; throws
		/// when no answer comes.
		/// </summary>
		public int Save(Activist activist)
		{
			var client = new RestClient(Constants.ApiUrl);
			var request = new RestRequest(string.Format("{0}?{1}", "/activist", SecurityHelper.GetSecurityParameters()), Method.POST);
			request.AddObject(activist);

			var response = client.Execute(request);
			if (response.ResponseStatus != ResponseStatus.Completed)
				throw new WebException("The server did not answer.", response.ErrorException);

			if (response.StatusCode != HttpStatusCode.OK)
				return -1;

			return int.Parse(response.Content);
		}
	}
}
