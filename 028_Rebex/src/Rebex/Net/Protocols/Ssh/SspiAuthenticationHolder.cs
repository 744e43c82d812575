/*
 * Holds one inbound SspiAuthentication for the given package and target, requiring mutual
 * authentication; it is created once and the accessor returns it.
 */
using Rebex.Security.Authentication;

namespace Rebex.Net.Protocols.Ssh
{
	class SspiAuthenticationHolder
	{
		private SspiAuthentication _sspi;
		public SspiAuthenticationHolder(string package, string target)
		{
			_sspi = new SspiAuthentication(package, SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, target, SspiRequirements.MutualAuthentication, null, null, null);
		}

		public SspiAuthentication SspiAuthentication()
		{
			return _sspi;
		}
	}
}
