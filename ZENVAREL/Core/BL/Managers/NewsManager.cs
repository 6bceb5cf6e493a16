using System;
using System.Collections.Generic;
using System.Linq;
using ZENVAREL.Core.DL;
using ZENVAREL.Core.SAL;

namespace ZENVAREL.Core.BL.Managers
{
	/// <summary>
	/// The stored news and their update from the server. UpdateFinished is raised from the
	/// service's callback thread, whether the update succeeded or not.
	/// </summary>
	public static class NewsManager
	{
		public static event EventHandler UpdateStarted;
		public static event EventHandler UpdateFinished;

		public static IList<News> Get()
		{
			using (var db = Database.Open())
			{
				return db.Table<News>().OrderByDescending(n => n.PublicationDateShort).ToList();
			}
		}

		public static News Get(int id)
		{
			using (var db = Database.Open())
			{
				return db.Find<News>(id);
			}
		}

		/// <summary>
		/// On success the stored news become the ones received; on error the store stays as it was.
		/// </summary>
		public static void Update()
		{
			if (UpdateStarted != null)
				UpdateStarted(null, EventArgs.Empty);

			NewsService.GetLatestNewsAsync(Constants.NewsMaxRecords, (news) =>
			{
				using (var db = Database.Open())
				{
					db.RunInTransaction(() =>
					{
						db.DeleteAll<News>();
						db.InsertAll(news);
					});
				}
				OnUpdateFinished();
			}, (news, ex) => OnUpdateFinished());
		}

		private static void OnUpdateFinished()
		{
			if (UpdateFinished != null)
				UpdateFinished(null, EventArgs.Empty);
		}
	}
}
