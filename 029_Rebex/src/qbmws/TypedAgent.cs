/*
 * Fixes the message type for the base agent, so incoming byte data goes through the base helper
 * typed by TMessage.
 */
namespace qbmws
{
    using Rebex.Net;
    using Rebex;

internal class TypedAgent<TMessage> : ajwno
    where TMessage: yplya
{

    public TypedAgent(SshAuthenticationAgentType agentType, int parameter = 200)
        : base(agentType, parameter)
    {
    }

    internal override ajwno.dffcu xervp(pqotd<byte> data)
    {
        // Passes the data and two inherited members to the shared generic base helper,
        // instantiated with TMessage.
        return ajwno.kvdzc<TMessage>(data, vgyhl, svsfs);
    }
}
}
