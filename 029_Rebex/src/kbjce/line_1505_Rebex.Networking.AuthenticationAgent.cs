/*
 * Ties the base wsvwu channel to one message type, TMessage, and sends byte data to the base's
 * generic routine for that type.
 */
namespace kbjce {
    internal class AuthenticationAgentChannel<TMessage> : wsvwu where TMessage : caoec {
        /// <summary>
        /// The limit defaults to 200 and is passed to the base constructor along with the agent
        /// type.
        /// </summary>
        public AuthenticationAgentChannel(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200) : base(agentType, limit) {
        }
        /// <summary>
        /// The result comes from wsvwu.gxfez for TMessage, given the data and the inherited jvqbn
        /// and sseas members.
        /// </summary>
        internal override wsvwu.gqujd cpkgf(ykbcc<byte> data) {
            return wsvwu.gxfez<TMessage>(data, jvqbn, sseas);
        }
    }
}
