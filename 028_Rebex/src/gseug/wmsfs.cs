/*
 * Runs a single-message server key exchange. The one wzwhs call parses the peer's value, derives
 * the server value and shared secret through mrgnw using the configured curve name, hashes the
 * transcript, signs the hash with the server key and passes the reply to rkwzw. The hash setup
 * comes from qcdvt in the base class, which has to be called first.
 */
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace gseug
{
    internal class wmsfs : yqgsj
    {
        private readonly apjdr algorithms;
        protected readonly qincg omgnl;
        protected readonly vtigw iwsnz;
        private readonly string curve;
        private readonly int keySize;
        private byte[] sharedSecret;
        private byte[] exchangeHash;
        
        /// <summary>
        /// Gets the <b>shared secret</b> to use in key derivation.
        /// </summary>
        public override byte[] kasrx
        {
            get { return sharedSecret; }
        }

        /// <summary>
        /// Gets the <b>exchange hash</b>.
        /// </summary>
        public override byte[] xlinm
        {
            get { return exchangeHash; }
        }

        /// <summary>
        /// Initializes a new instance of the elliptic curve Diffie-Hellman key exchange.
        /// </summary>
        public wmsfs(qincg session, apjdr algorithmProvider, vtigw serverKey, string curve, int keySize)
        {
            this.omgnl = session;
            this.algorithms = algorithmProvider;
            this.iwsnz = serverKey;
            this.curve = curve;
            this.keySize = keySize;
        }

        /// <summary>
        /// Processes the client's key exchange message and sends the signed reply.
        /// </summary>
        /// <returns>Always <b>false</b>; no further key exchange messages are expected.</returns>
        public override bool wzwhs(lycfm type, cmbps reader)
        {
            cpnag init = new cpnag(reader);

            // The shared secret has to exist before mwdwm builds the hash, and the hash has to
            // exist before xlinm is signed.
            rzoto(init, out byte[] clientPublic, out byte[] serverPublic);
            byte[] hostKeyAlgorithm = iwsnz.ffigl();
            mwdwm(hostKeyAlgorithm, clientPublic, serverPublic);

            byte[] signature = iwsnz.wtqon(xlinm);
            uqlxj reply = new uqlxj(hostKeyAlgorithm, serverPublic, signature);
            omgnl.rkwzw(reply);

            return false;
        }

        protected void rzoto(cpnag request, out byte[] clientPublic, out byte[] serverPublic)
        {
            using (mrgnw keyExchange = new mrgnw())
            {
                // The key agreement is set up from the algorithm id with value 6 and the curve
                // name given to the constructor.
                AsymmetricKeyAlgorithmId algorithm = (AsymmetricKeyAlgorithmId)6;
                string curveName = curve;
                
                keyExchange.mqusd(algorithm, curveName);

                clientPublic = request.dlwhp();
                // Here the server's public value is taken before the secret is derived, the
                // reverse of the order in czvpy.cbksn.
                serverPublic = keyExchange.mwnes();

                sharedSecret = keyExchange.vbezu(clientPublic);
            }
        }

        protected void mwdwm(byte[] hostKey, byte[] clientPublic, byte[] serverPublic)
        {
            cmbps buffer = new cmbps();
            buffer.felgm(hugnh);
            buffer.felgm(unrsn);
            buffer.felgm(jbunf);
            buffer.felgm(agokb);
            buffer.felgm(hostKey);
            // Unlike czvpy.uamqe, both public values are written with felgm and only the shared
            // secret with khqtg.
            buffer.felgm(clientPublic);
            buffer.felgm(serverPublic);
            buffer.khqtg(sharedSecret);

            exchangeHash = ptnqv.pkrtp(buffer.uuyfk());
        }
    }
}
