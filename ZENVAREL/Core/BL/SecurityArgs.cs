/*
 * Holds an application id and public token as plain strings.
 */
namespace ZENVAREL.Core.BL
{
	public class SecurityArgs
	{
		public string ApplicationId { get; set; }
		public string PublicToken { get; set; }
	}
}
