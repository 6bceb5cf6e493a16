using System;
using System.Globalization;
using ZENVAREL.Core.DL;

namespace ZENVAREL.Core.BL.Managers
{
	/// <summary>
	/// The app's settings, kept in its database so they survive a restart.
	/// </summary>
	public static class SettingManager
	{
		public static string NotificationToken
		{
			get { return Get("NotificationToken"); }
			set { Set("NotificationToken", value); }
		}

		/// <summary>
		/// DateTime.MinValue (as UTC, so it converts to a DateTimeOffset in any zone) until set.
		/// </summary>
		public static DateTime LastNewsUpdate
		{
			get
			{
				var value = Get("LastNewsUpdate");
				if (value == null)
					return DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc);
				return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			}
			set { Set("LastNewsUpdate", value.ToString("o", CultureInfo.InvariantCulture)); }
		}

		/// <summary>
		/// On until the user turns it off.
		/// </summary>
		public static bool IsNotificationEnabled
		{
			get { return Get("IsNotificationEnabled") != bool.FalseString; }
			set { Set("IsNotificationEnabled", value.ToString()); }
		}

		private static string Get(string name)
		{
			using (var db = Database.Open())
			{
				var setting = db.Find<Setting>(name);
				return setting == null ? null : setting.Value;
			}
		}

		private static void Set(string name, string value)
		{
			using (var db = Database.Open())
			{
				db.InsertOrReplace(new Setting() { Name = name, Value = value });
			}
		}
	}
}
