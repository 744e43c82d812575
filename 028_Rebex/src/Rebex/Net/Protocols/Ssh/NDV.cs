/*
 * Abstract service contract; ODV implements it, naming itself "ssh-connection" in B and shutting
 * down its channels in Q.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal abstract class NDV
    {
        public abstract string B
        {
            get;
        }

        public abstract YDV[] M();

        protected internal abstract void N(SZV session);

        protected internal abstract void O(Rebex.Net.Protocols.Ssh.Packets.GZV packetType, Rebex.IO.RH reader);

        protected internal abstract void Q();
    }
}
