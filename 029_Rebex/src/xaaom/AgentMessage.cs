/*
 * Byte-sized codes for identity request, challenge and response messages.
 */
using xaaom;

namespace xaaom
{
    internal enum AgentMessage : byte
    {
        RequestIdentities = 1,
        Challenge = 3,
        Response = 4,
    }
}
