/*
 * Plain settable values for removing a device's notification subscription.
 */
namespace ZENVAREL.Core.BL
{
	public class NotificationUnRegistration
	{
		public string PublicToken { get; set; }
		public string ApplicationId { get; set; }
		public string NativeSubscriptionId { get; set; }
		public int DeviceType { get; set; }
	}
}
