/*
 * Fixes an SSH agent client to one channel type, routing dkwgb's data through yodjo<TChannel>.
 */
using Rebex.Net;

namespace tuyxp
{
    /// <summary>
    /// Timeout defaults to 200 and is handed to the base unchanged.
    /// </summary>
    class TypedAgentClient<TChannel> : mgsfi where TChannel : gvpmd { public TypedAgentClient(SshAuthenticationAgentType agentType, int timeout = 200) : base(agentType, timeout) { } internal override ypymh dkwgb(fhftw<byte> data) { return yodjo<TChannel>(data, zmpli, mwxkx); } }
}
