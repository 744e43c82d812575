/*
 * Fixes the base agent client's data handling to a single generic type T.
 */
namespace hsppt
{
    internal class TypedAgentClient<T> : ieyjy where T : nwxys
    {
        public TypedAgentClient(Rebex.Net.SshAuthenticationAgentType agentType, int timeout = 200) : base(agentType, timeout) { }

        internal override ieyjy.ctjvu gjlwh(tbdnv<byte> data)
        {
            // Delegates to the base's static generic routine, passing two inherited members along.
            return ieyjy.vuoxs<T>(data, ysull, wryyc);
        }
    }
}
