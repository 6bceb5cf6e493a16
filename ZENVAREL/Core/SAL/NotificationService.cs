/*
 * Registers or unregisters this device's push token with the notification API, always reporting
 * the device as Android. Registration POSTs a NotificationRegistration with the security
 * parameters in the query string. Unregistration DELETEs a NotificationUnRegistration that carries
 * the credentials in its body instead. Both calls run synchronously and do not inspect the
 * response, so only thrown exceptions reach the caller.
 */
using System;
using RestSharp;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.BL.Managers;

namespace ZENVAREL.Core.SAL
{
	public class NotificationService
	{
		public void RegisterDevice(string registrationId)
		{
			// No previous token is available here, so the old token is sent as an empty string.
			InternalRegisterDevice(string.Empty, registrationId, DeviceType.Android);
		}

		public void UnRegisterDevice(string registrationId)
		{
			InternalUnRegisterDevice(registrationId, DeviceType.Android);
		}

		//Create connection
		private void InternalRegisterDevice(string oldToken, string newToken, DeviceType deviceType)
		{
			try
			{
				//Create client
				var client = new RestClient(Constants.ApiUrl);

				//Create request
				var request = new RestRequest(string.Format("{0}?{1}", "/notification", SecurityHelper.GetSecurityParameters()), Method.POST);

				NotificationRegistration note = new NotificationRegistration();
				note.DeviceType = (int)deviceType;
				// Sends the last news update time stored in settings along with the tokens.
				note.LastNewsPull = SettingManager.LastNewsUpdate;
				note.NativeSubscriptionId = newToken;
				note.OldNativeSubscriptionId = oldToken;

				//Add body
				request.AddObject(note);

				//Execute
				client.Execute(request);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		private void InternalUnRegisterDevice(string token, DeviceType deviceType)
		{
			try
			{
				//Create client
				var client = new RestClient(Constants.ApiUrl);

				//Create request
				var request = new RestRequest("/notification", Method.DELETE);

				NotificationUnRegistration note = new BL.NotificationUnRegistration();
				note.PublicToken = "YOUR_PUBLIC_TOKEN";
				note.ApplicationId = "YOUR_APPLICATION_ID";
				note.DeviceType = (int)deviceType;
				note.NativeSubscriptionId = token;
			
				//Add body
				request.AddObject(note);

				//Execute
				client.Execute(request);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	}
}
