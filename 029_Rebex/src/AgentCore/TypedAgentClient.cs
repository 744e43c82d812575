/*
 * Fixes the agent connection type at compile time, so each request goes through the base class's
 * shared send routine with that type.
 */
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace AgentCore
{
    internal class TypedAgentClient<TConnection> : AgentClientBase where TConnection: IAgentConnection
    {
        public TypedAgentClient(SshAuthenticationAgentType agentType, int timeout = 200): base(agentType, timeout)
        {
        }
        internal override AgentClientBase.AgentResponse SendRequest(ByteBuffer<byte> request)
        {
            // The agent type and timeout passed to the constructor are reused for every request
            // sent by this instance.
            return AgentClientBase.SendRequestCore<TConnection>(request, agentType, timeout);
        }
    }
}
