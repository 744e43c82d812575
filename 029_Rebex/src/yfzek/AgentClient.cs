/*
 * Fixes the connection type through the type argument, so each request goes to the base's generic
 * static handler with that type.
 */
using System.Collections.Concurrent;
using System.IO.Pipes;
using yfzek;
using eoqjd.opsaw;

namespace yfzek {
    internal class AgentClient<TConnection> : pyyfq
        where TConnection : voesi {
        /// <summary>
        /// Agent type and timeout, 200 unless given, go unchanged to the base constructor.
        /// </summary>
        public AgentClient(Rebex.Net.SshAuthenticationAgentType agentType, int timeout = 200)
            : base(agentType, timeout) {
        }

        internal override jtxgq ylxrc(iiwhu<byte> data) {
            return pyyfq.mvjcd<TConnection>(data, mzmpc, gvuwn);
        }
    }
}
