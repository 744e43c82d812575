/*
 * Binds the febzy connection to one message type, TMessage, so that tszbm hands incoming data to
 * fsbsg as that type.
 */
namespace pndmn
{
    internal class SshAgentConnection<TMessage> : febzy where TMessage : embcj
    {
        /// <summary>
        /// If no limit is given, 200 is passed to the base constructor.
        /// </summary>
        public SshAgentConnection(Rebex.Net.SshAuthenticationAgentType agentType, int limit = 200) : base(agentType, limit)
        {
        }
        internal override bvkao tszbm(atwaw<byte> data)
        {
            return fsbsg<TMessage>(data, exepo, hmsqm);
        }
    }
}
