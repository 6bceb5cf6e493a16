/*
 * Plain settable values for registering a device's notification subscription, including the
 * previous subscription id.
 */
using System;

namespace ZENVAREL.Core.BL
{
	public class NotificationRegistration
	{
		public int DeviceType { get; set; }
		public DateTime LastNewsPull { get; set; }
		public string NativeSubscriptionId { get; set; }
		public string OldNativeSubscriptionId { get; set; }
	}
}
