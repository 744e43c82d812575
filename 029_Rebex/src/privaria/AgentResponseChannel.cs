/*
 * Binds uzopl to a single wllca response type and hands the agent type and limit, 200 by default,
 * to the base.
 */
namespace privaria {
    using System.Net.Sockets;
    internal class AgentResponseChannel<TResponse>
        : uzopl where TResponse : wllca {
#region Methods
        public
        AgentResponseChannel(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200)
            : base(agentType, limit) {
        }
        internal override uzopl.oerrk vqndo(vnrnk<byte> data) {
            // Handling is delegated to nbwuk, typed by TResponse and given ikgey and ieust.
            return uzopl.nbwuk<TResponse>(data, ikgey, ieust);
        }
#endregion
    }
}
