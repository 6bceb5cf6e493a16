/*
 * Plain settable values for a news request, with no logic.
 */
namespace ZENVAREL.Core.BL
{
	public class GetNewsArgs
	{
		public int DeviceType { get; set; }
		public bool IncludeStrippedDescription { get; set; }
		public int MaxRecords { get; set; }
		public string NativeSubscriptionId { get; set; }
	}
}
