/*
 * Answers agent requests for one key type by passing each request, with the inherited listener and
 * retry time, to the shared static handler.
 */
using Rebex.Net;

namespace xmsdr
{
    internal class RebexPageantAdapter<TKey> : SshAgentAdapter where TKey : SshKey
    {
        /// <summary>
        /// retryTime defaults to 200 and goes to the base constructor unchanged.
        /// </summary>
        public RebexPageantAdapter(SshAuthenticationAgentType authenticationAgentType, int retryTime = 200)
            : base(authenticationAgentType, retryTime)
        {
        }

        internal override SshAgentAdapter.AgentResponse ProcessRequest(DataSegment<byte> request)
        {
            return SshAgentAdapter.HandleRequest<TKey>(request, _listener, _retryTime);
        }
    }
}
