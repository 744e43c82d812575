/*
 * Turns a service definition's credentials into an account name and then into a security
 * identifier, with the identifier lookup reusing the name method so both treat the local system
 * credentials the same way.
 */
using System;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Service
{
	public static class Extension
	{
		public static string GetFullUserName(this ServiceDefinition sd)
		{
			if (sd == null)
			{
				throw new ArgumentNullException(nameof(sd));
			}

			// Local system credentials are compared against the library's value and mapped to a
			// fixed account name; any other credentials give their own user name.
			return sd.Credentials == Win32ServiceCredentials.LocalSystem
				? "NT Authority\\SYSTEM"
				: sd.Credentials.UserName;
		}

		public static SecurityIdentifier GetSecurityIdentifier(this ServiceDefinition sd)
		{
			if (sd == null)
			{
				throw new ArgumentNullException(nameof(sd));
			}

			return AccountName.Parse(GetFullUserName(sd)).Sid;
		}
	}
}
