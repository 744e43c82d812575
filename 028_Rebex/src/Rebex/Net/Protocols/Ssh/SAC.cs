/*
 * Holds one SspiAuthentication, built for inbound credentials with mutual authentication required
 * from the given package and target names, which W returns.
 */
using Rebex.Security.Authentication;

namespace Rebex.Net.Protocols.Ssh
{
	internal class SAC
	{
		private SspiAuthentication authentication; 

		public SAC(string packageName, string targetName)
		{
			this.authentication = new SspiAuthentication(packageName, CredentialUse.Inbound, SspiDataRepresentation.NativeDcl,
				targetName, SspiRequirements.MutualAuth, null, null, null);
		}

		public SspiAuthentication W()
		{
			return this.authentication;
		}
	}
}
