/*
 * Checks the core's settings and news store without opening any screen. Settings begin unset and
 * read back what was written. A news update that gets no answer leaves the stored news in place.
 */
using System;
using Xunit;
using ZENVAREL.Core.BL;
using ZENVAREL.Core.BL.Managers;
using ZENVAREL.Core.DL;

namespace ZENVAREL.Tests
{
	public class CoreTests : AppTest
	{
		[Fact]
		public void SettingsStartAsNeverUpdatedAndAreReadBackFromTheFile()
		{
			Assert.Null(SettingManager.NotificationToken);
			Assert.Equal(DateTime.MinValue, SettingManager.LastNewsUpdate);
			// The start value plus the cache span lies in the past, so the news cache counts as
			// expired from the start.
			Assert.True(((DateTimeOffset)SettingManager.LastNewsUpdate).Add(Core.Constants.NewsCacheExpirationSpan) < DateTimeOffset.Now);
			Assert.True(SettingManager.IsNotificationEnabled);

			var now = DateTime.Now;
			SettingManager.NotificationToken = "token-1";
			SettingManager.LastNewsUpdate = now;
			SettingManager.IsNotificationEnabled = false;

			using (var db = Database.Open())
				Assert.Equal(3, db.Table<Setting>().Count());
			Assert.Equal("token-1", SettingManager.NotificationToken);
			Assert.Equal(now, SettingManager.LastNewsUpdate);
			Assert.False(SettingManager.IsNotificationEnabled);
		}

		[Fact]
		public void UpdateWithNoAnswerKeepsTheStoreAndStillFinishes()
		{
			using (var db = Database.Open())
				db.Insert(new News() { ID = 7, Title = "Kept", PublicationDateShort = DateTime.Today });
			// No server was started, so the update gets no answer.
			UpdateNews();
			Assert.Equal("Kept", Assert.Single(NewsManager.Get()).Title);
		}
	}
}
