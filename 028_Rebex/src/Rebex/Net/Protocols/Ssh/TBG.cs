namespace Rebex.Net.Protocols.Ssh
{
    /// <summary>
    /// Base for all key exchange methods; it keeps the inputs that every exchange hash begins with.
    /// </summary>
    internal abstract class TBG
    {
        /// <summary>
        /// Hashing algorithm.
        /// </summary>
        protected Rebex.Security.Cryptography.HashingAlgorithm Q;

        /// <summary>
        /// Client's version string.
        /// </summary>
        protected byte[] T;

        /// <summary>
        /// Server's version string.
        /// </summary>
        protected byte[] B;

        /// <summary>
        /// Client's KEXINIT.
        /// </summary>
        protected byte[] I;

        /// <summary>
        /// Server's KEXINIT.
        /// </summary>
        protected byte[] U;

        /// <summary>
        /// Shared secret.
        /// </summary>
        public abstract byte[] XT
        {
            // Stays null until the exchange has produced the secret.
            get;
        }

        /// <summary>
        /// Exchange hash.
        /// </summary>
        public abstract byte[] ZT
        {
            // Stays null until the exchange is finished; it is used both as the signed data and as
            // input to key derivation.
            get;
        }

        /// <summary>
        /// Initializes the key exchange algorithm.
        /// </summary>
        public virtual void KT(
            Rebex.Security.Cryptography.
            HashingAlgorithm algorithm,
            byte[] clientVersion,
            byte[] serverVersion,
            byte[] clientKexInit,
            byte[] serverKexInit)
        {
            // These values are stored as given and enter the exchange hash in this order, so both
            // sides must supply the same bytes.
            this.Q = algorithm;
            this.T = clientVersion;
            this.B = serverVersion;
            this.I = clientKexInit;
            this.U = serverKexInit;
        }
        /// <summary>
        /// Performs the next step of the key exchange procedure.
        /// </summary>
        public abstract bool RT(
            Packets.LIG type,
            Rebex.IO.TV reader);
    }
}
