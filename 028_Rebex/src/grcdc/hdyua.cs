/*
 * Abstract yes-or-no test that each subclass applies to an SSH packet.
 */
namespace grcdc
{
    using Rebex.Net.Protocols.Ssh.Packets;
    internal abstract class hdyua
    {
        public abstract bool pozje(yptjb packet);
    }
}
