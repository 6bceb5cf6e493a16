using System;
using SQLite;
using ZENVAREL.Core.BL.Contracts;

namespace ZENVAREL.Core.BL
{
	/// <summary>
	/// A news item as the server sends it; ID is the server's id, stored as given.
	/// </summary>
	public class News : IBusinessEntity
	{
		[PrimaryKey]
		public int ID { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Source { get; set; }
		public DateTime PublicationDateShort { get; set; }
	}
}
