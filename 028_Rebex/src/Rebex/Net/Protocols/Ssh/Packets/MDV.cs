/*
 * Abstract base for outgoing packets: it writes the packet type as a single byte, then the body
 * each subclass writes in PH. DH is settable, so one instance can be reused across packet types.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
    internal abstract class MDV : Rebex.IO.OH
    {
        private GZV _packetType;

        public GZV DH
        {
            get
            {
                return _packetType;
            }
            set
            {
                _packetType = value;
            }
        }

        public virtual bool TH
        {
            get
            {
                return true;
            }
        }

        public MDV(GZV packetType)
        {
            _packetType = packetType;
        }

        void Rebex.IO.OH.HH(Rebex.IO.RH writer)
        {
            writer.LI((byte)_packetType);
            PH(writer);
        }

        protected abstract void PH(Rebex.IO.RH writer);
    }
}
