/*
 * Service contract: a name, its channel list, attaching a manager, dispatching an incoming packet,
 * and shutdown.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal abstract class YEA
    {
        public abstract string U { get; }
        public abstract XEA[] B();

        protected internal abstract void L(IFM manager);
        protected internal abstract void O(Packets.YDM type, Rebex.IO.PX from);
        protected internal abstract void C();
    }
}
