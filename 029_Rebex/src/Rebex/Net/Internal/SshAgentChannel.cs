/*
 * Fixes an agent channel to one message type, so each received buffer is parsed as TMessage by the
 * base class's static parser.
 */
namespace Rebex.Net.Internal {
    internal class SshAgentChannel<TMessage> : SshAgentChannel where TMessage : SshAgentMessage {
        public SshAgentChannel(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200) : base(agentType, limit) {
        }
        internal override SshAgentChannel.ParseResult ParseMessage(BufferSegment<byte> data) {
            // Passes the inherited Handler and State along, so parsing uses this channel's own
            // callback and state.
            return SshAgentChannel.Parse<TMessage>(data, Handler, State);
        }
    }
}
