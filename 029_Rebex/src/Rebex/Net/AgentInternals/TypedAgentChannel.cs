/*
 * Ties an agent channel to message type T, handing each incoming request buffer to the base
 * class's generic HandleRequest.
 */
using System.Net.Sockets;
using Rebex.Net;

namespace Rebex.Net.AgentInternals
{
    internal class TypedAgentChannel<T> : AgentChannelBase where T : AgentMessage
    {
        public TypedAgentChannel(global::Rebex.Net.SshAuthenticationAgentType agentType, int capacity = 200)
            : base(agentType, capacity)
        {
        }

        internal override AgentChannelBase.ProcessResult ProcessRequest(BufferSegment<byte> data)
        {
            // Passes the channel's RequestHandler and Context, whatever they hold at the time of
            // the call.
            return HandleRequest<T>(data, RequestHandler, Context);
        }
    }
}
