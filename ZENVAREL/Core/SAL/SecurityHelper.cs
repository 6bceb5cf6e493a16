/*
 * Supplies the application ID and public token either as a query-string fragment or as a
 * SecurityArgs object for RestSharp's AddObject.
 */
using System;
using ZENVAREL.Core.BL;

namespace ZENVAREL.Core.SAL
{
	public static class SecurityHelper
	{
		public static string GetSecurityParameters()
		{
			string fmt = "applicationId={0}&publicToken={1}";

			return string.Format(fmt, "YOUR_APPLICATION_ID", "YOUR_PUBLIC_TOKEN");
		}

		public static SecurityArgs GetSecurityParametersAsObject()
		{
			return new SecurityArgs()
			{
				ApplicationId = "YOUR_APPLICATION_ID",
				PublicToken = "YOUR_PUBLIC_TOKEN",
			};
		}
	}
}
