/*
 * Subclass of cwowa that passes its agent type and timeout to the base and routes btdpj through
 * hxjtl with T.
 */
using Rebex;
using Rebex.Net;

namespace blhug
{
    internal class TypedAuthenticationAgent<T> : cwowa
        where T : aqeyt
    {
        public TypedAuthenticationAgent(SshAuthenticationAgentType agentType, int timeout = 200)
            : base(agentType, timeout) { }


        internal override cwowa.cgwre btdpj(hbzjs<byte> chewm)
        {
            // Forwards chewm and the inherited vpvzt and zvnii unchanged.
            return hxjtl<T>(chewm, vpvzt, zvnii);
        }

    }
}
