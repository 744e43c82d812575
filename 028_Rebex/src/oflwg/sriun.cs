/*
 * Creates one SspiAuthentication for the given package and target name, set up for inbound
 * credentials and requiring mutual authentication. GetAuthentication returns that same instance
 * each time.
 */
using Rebex.Security.Authentication;

namespace oflwg
{
    internal class sriun
    {
        private SspiAuthentication authentication;

        public SspiAuthentication GetAuthentication()
        {
            return this.authentication;
        }

        public sriun(string package, string targetName)
        {
            this.authentication = new SspiAuthentication(package, SspiCredentialUsage.Inbound, SspiDataRepresentation.Native, targetName, SspiRequirements.MutualAuthentication, null, null, null);
        }
    }
}
