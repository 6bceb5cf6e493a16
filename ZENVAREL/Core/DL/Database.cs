using System;
using System.Collections.Generic;
using System.IO;
using SQLite;
using ZENVAREL.Core.BL;

namespace ZENVAREL.Core.DL
{
	/// <summary>
	/// The app's one SQLite database, in the personal folder (made when missing). Each call opens
	/// its own connection, so the UI thread and the update callbacks never share one.
	/// </summary>
	public static class Database
	{
		private static readonly HashSet<string> created = new HashSet<string>();

		public static SQLiteConnection Open()
		{
			var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "ZENVAREL.db3");
			var db = new SQLiteConnection(path);
			// The tables are made once per database file in a process, not at each open.
			lock (created)
			{
				if (created.Add(path))
				{
					db.CreateTable<News>();
					db.CreateTable<Setting>();
				}
			}
			return db;
		}
	}

	/// <summary>
	/// One stored setting: its name and its value as text.
	/// </summary>
	public class Setting
	{
		[PrimaryKey]
		public string Name { get; set; }
		public string Value { get; set; }
	}
}
