/*
 * Abstract base for the key exchange variants. qcdvt stores the hash object and the four
 * transcript fields that every subclass hashes, so it has to be called before wzwhs.
 */
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh.Packets;

namespace gseug
{
    internal abstract class yqgsj
    {
        /// <summary>
        /// Stays null until qcdvt runs; the subclasses' hash steps use it directly.
        /// </summary>
        protected xnkis ptnqv = null;
        protected byte[] hugnh;
        protected byte[] unrsn;
        protected byte[] jbunf;
        protected byte[] agokb;

        public abstract byte[] kasrx { get; }
        public abstract byte[] xlinm { get; }
        public abstract bool wzwhs(lycfm p0, cmbps p1);

        public virtual void qcdvt(xnkis hash, byte[] clientIdentification, byte[] serverIdentification, byte[] clientInit, byte[] serverInit)
        {
            this.ptnqv = hash;
            this.hugnh = clientIdentification;
            this.unrsn = serverIdentification;
            this.jbunf = clientInit;
            this.agokb = serverInit;
        }
    }
}
