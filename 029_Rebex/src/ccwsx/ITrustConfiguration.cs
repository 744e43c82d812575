/*
 * Supplies trust settings through out parameters, creates a gjgfx validator, authorizes user names
 * and reloads its settings.
 */
using Rebex.Security.Certificates;

namespace ccwsx
{
	internal interface ITrustConfiguration
	{
		void GetTrustSettings(out string rootCertificateFile, out string pinnedCertificateHex, out string[] pinnedCaCertificates, out bool[] trustedCaCertificates);
		gjgfx CreateValidator();
		sermo<bool> AuthorizeUsers(string[] usernames);
		void Reload();
	}
}
