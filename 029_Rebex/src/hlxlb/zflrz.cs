using System.Security.Cryptography;
using Rebex.Net;
namespace hlxlb {
    /// <summary>
    /// SSH public key used in SSH2 protocol.
    /// </summary>
    internal sealed class zflrz : djlwy {
        private readonly lksyy agentClient; // SSH AGENT CLIENT
        private readonly pboph sshPublicKey; // SSH PUBLIC KEY
        private string keyComment;

        /// <summary>
        /// Initializes a new instance of the zflrz class.
        /// </summary>
        /// <param name="publicKey">The public key.</param>
        /// <param name="comment">The comment.</param>
        /// <param name="sshAgentProtocolClient">Portable implementation of ssh-agent.</param>
        public zflrz(byte[] publicKey, string comment, lksyy sshAgentProtocolClient) {
            // The client is required because signing goes through the agent.
            if (sshAgentProtocolClient == null) throw new System.ArgumentNullException(nameof(sshAgentProtocolClient));

            // A null comment is stored as an empty string.
            this.qojni = comment ?? string.Empty;
            this.agentClient = sshAgentProtocolClient;
            this.sshPublicKey = new pboph(publicKey);
        }

        /// <summary>
        /// SSH Agent comment
        /// </summary>
        public string qojni {
            get => keyComment;
            private set => keyComment = value;
        }

        /// <summary>
        /// Gets the key algorithm.
        /// </summary>
        /// <value>The key algorithm.</value>
        public SshHostKeyAlgorithm euyeh {
            get => sshPublicKey.fviis;
        }

        /// <summary>
        /// The key size.
        /// </summary>
        public int vqjxi {
            get => sshPublicKey.qudjs;
        }
        /// <summary>
        /// Always null.
        /// </summary>
        public uvlkm vpuif {
            get {
                // There is no value for this key, so default is always returned.
                return default;
            }
        }

        /// <summary>
        /// Gets the value provided by the underlying public key.
        /// </summary>
        public fdecs arfoy {
            get {
                return sshPublicKey.qayib;
            }
        }

        /// <summary>
        /// Signs the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="signatureAlgorithm">The signature algorithm.</param>
        /// <param name="convertFromRfc6187">Indicates whether the data should be converted from RFC6187.</param>
        /// <returns>The signature.</returns>
        public byte[] wucph(byte[] p0, string p1, bool p2) {
            if (p0 == null) {
                throw new System.ArgumentNullException("data");
            }

            var options = GetSignOptions(p1);
            // The signing options are derived from the signature algorithm name. Any agent failure
            // comes back from qahte as a tihtb.
            byte[] signature = this.agentClient.qahte(this, (pnnzg<byte>)p0, options).qfact();

            // When p2 is false the agent's signature is returned unchanged. Otherwise it passes
            // through vkmlw.znuzn.
            if (!p2) {
                return signature;
            }
            // else

            signature = vkmlw.znuzn(signature);
            return signature;
        }

        /// <summary>
        /// Gets the public key blob.
        /// </summary>
        /// <returns>Public key blob.</returns>
        public byte[] hqflv() {
            // This blob identifies the key in both sign and remove requests to the agent.
            return this.sshPublicKey.uewwv();
        }

        /// <summary>
        /// Exports public key.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <returns>The key blob.</returns>
        public byte[] zadys(string p0) {
            return this.sshPublicKey.cuxjm(p0);
        }

        /// <summary>
        /// Is always true.
        /// </summary>
        public bool muhfo {
            get {
                return true;
            }
        }

        #region statics

        /// <summary>
        /// Gets the signing options for the specified signature algorithm.
        /// </summary>
        /// <param name="signatureAlgorithm">The signature algorithm.</param>
        /// <returns>The signing options.</returns>
        private static lksyy.jznxb GetSignOptions(string p0) {
            // Both spellings of each RSA SHA-2 name map to the same flag. Every other name,
            // including non-RSA algorithms, sends no flags.
            switch (p0) {
                case "rsa-sha2-512":
                case "ssh-rsa-sha512":
                    return lksyy.jznxb.gpcng;

                case "rsa-sha2-256":
                case "ssh-rsa-sha256":
                    return lksyy.jznxb.dypvn;

                case "rsa-sha2-384":
                case "ssh-rsa-sha384":
                    return lksyy.jznxb.telxu;

                default:
                    return lksyy.jznxb.udquu;
            }
        }
        #endregion
    }
}
