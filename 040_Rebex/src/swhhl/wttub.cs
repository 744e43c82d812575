/*
 * Parses a JSON response body into a new vmpmu, copying its id, userPrincipalName, mail and
 * displayName string members into dgeab, zrmrr, tospo and gaueo.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Mime;

namespace swhhl
{
	internal static class wttub
	{
		public static vmpmu uurbn(String content)
		{
			lyzuv json = (lyzuv)bkmyq.xpevc(content);
			return new vmpmu
			{
				dgeab = (String)json["id"],
				zrmrr = (String)json["userPrincipalName"],         /* UPN */
				tospo = (String)json["mail"],
				gaueo = (String)json["displayName"],
			};
        }
    }
}
