/*
 * Common base for server-side key exchange steps. ijtul stores the hash algorithm and four byte
 * arrays that subclasses write first into the exchange hash input, so it must run before zbgrx. In
 * the shown subclasses, zbgrx returns true while further messages are expected.
 */
namespace grcdc
{
    using Rebex.Net.Protocols.Ssh;
    internal abstract class pteaj
    {
        protected tlhek rspuw;
        protected byte[] aqknt;
        protected byte[] wkobo;
        protected byte[] tlqqb;
        protected byte[] braro;
        public abstract byte[] bvfzf
        {
            get;
        }
        public abstract byte[] momde
        {
            get;
        }
        public abstract bool zbgrx(pxzqr messageType, zrlhz reader);
        public virtual void ijtul(tlhek hashAlgorithm, byte[] clientVersion, byte[] serverVersion, byte[] clientKexInit, byte[] serverKexInit)
        {
            rspuw = hashAlgorithm;
            aqknt = clientVersion;
            wkobo = serverVersion;
            tlqqb = clientKexInit;
            braro = serverKexInit;
        }
    }
}
