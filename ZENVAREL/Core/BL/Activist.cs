/*
 * An activist's contact details and whether they help the group, held as plain settable
 * properties.
 */
namespace ZENVAREL.Core.BL
{
	public class Activist
	{
		public int ActivistID { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Email { get; set; }
		public string MobilePhone { get; set; }
		public string Address { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
		public bool HelpingOnTheGroup { get; set; }
	}
}
