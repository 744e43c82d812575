/*
 * Specializes the base handler for one message type, passing agent type and limit (default 200) to
 * the base class.
 */
namespace dfxzw
{
    internal class AgentMessageHandler<TMessage> : dmygd where TMessage : ouyco
    {
        public AgentMessageHandler(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200) : base(agentType, limit)
        {
        }
        internal override dmygd.vnhed eoxdz(hpdca<byte> data)
        {
            // Forwards the data, with the inherited bqras and rwrbf, to the shared generic routine
            // for TMessage.
            return dmygd.ovbjx<TMessage>(data, bqras, rwrbf);
        }
    }
}
