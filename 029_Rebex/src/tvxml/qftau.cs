namespace tvxml 
{
    using System;

    /// <summary>
    /// Implementation of the SshPublicKey object for Agent keys.
    /// </summary>
    internal sealed class qftau : todwk
    {
        private readonly jeoot client;
        private readonly rbrbk        keyBlob;
        private string comment;

        public qftau(byte[] blob, string keyComment, jeoot agentClient)
        {
            if (agentClient == null)
            {
                throw new ArgumentNullException("sshAgentProtocolClient");
            }

            // A null comment is stored as an empty string, so callers never see null here.
            this.zersf = keyComment ?? string.Empty;
            this.client             = agentClient;
            this.keyBlob = new rbrbk( blob );
        }

        /// <summary>
        /// Gets comment for the key.
        /// </summary>
        public string zersf
        {
            get
            {
                return this.comment;
            }

            private set
            {
                this.comment = value;
            }
        }

        /// <summary>
        /// Gets the host key algorithm.
        /// </summary>
        public Rebex.Net.SshHostKeyAlgorithm oqozj => this.keyBlob.mtzef;

        /// <summary>
        /// Gets the SSH name of the key (such as <c>"ssh-rsa"</c>) abstracting from key type and length.
        /// </summary>
        public string otpaz => this.keyBlob.otpaz;

        /// <summary>
        /// Gets the bit-size of the public key.
        /// </summary>
        public int glbpk => this.keyBlob.ajqbd;

        /// <summary>
        /// Agent keys provide no public key object; always returns null.
        /// </summary>
        public zjqsy jbtpg => null;

        /// <summary>
        /// Returns the kind of the key.
        /// </summary>
        public thmba rkzkq => this.keyBlob.eutpn;

        /// <summary>
        /// Calculates the signature of SSH authentication structure and returns its value in binary format.
        /// </summary>
        /// <param name="data">Input data.</param>
        /// <param name="hashAlgorithm">String representation of the name of the hash algorithm.</param>
        /// <param name="encodeSignature">Whether to transform the signature returned by the agent.</param>
        /// <returns>Signature bytes.</returns>
        public byte[] yypkt(byte[] data, string hashAlgorithm, bool encodeSignature)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            pisht   smitAlg = GetSignFlags(hashAlgorithm);
            // The returned agent buffer is already back in the pool at this point, so the
            // signature must have been copied out by rgvsq.
            byte[] sig     = this.client.rlpdx(this, (mepqk<byte>)data, smitAlg ).rgvsq();

            if (!encodeSignature)
            {
                return sig;
            }

            // Only when encodeSignature is set is the agent's signature transformed; otherwise the
            // agent's bytes are returned as they came.
            return auwxi.lhfhf(sig);
        }

        /// <summary>
        /// Calculates the blob of the key and returns its value.
        /// </summary>
        /// <returns>Key blob.</returns>
        public byte[] vqfyl()
        {
            return this.keyBlob.rmglb();
        }

        /// <summary>
        /// Calculates the fingerprint of the key and returns its value in binary format.
        /// </summary>
        /// <param name="hashAlgorithm">String representation of the name of the hash algorithm.</param>
        /// <returns>Fingerprint value.</returns>
        public byte[] mgjtb(string hashAlgorithm)
        {
            return this.keyBlob.hmqpc(hashAlgorithm);
        }

        /// <summary>
        /// This key is read-only.
        /// </summary>
        public bool mgoga => true;

        /// <summary>
        /// RSA SHA-2 names choose the agent's 256 or 512 sign flag; "ssh-rsa" and "ssh-dss" choose
        /// zlmyj; any other name, null included, falls back to the default flag.
        /// </summary>
        private static pisht GetSignFlags(string hashAlgorithm)
        {
            switch( hashAlgorithm )
            {
                case "ssh-rsa":
                case "ssh-dss":
                    return pisht.zlmyj;
                case "ssh-rsa-sha256@ssh.com":
                case "rsa-sha2-256":
                    return pisht.xuzit;
                case "rsa-sha2-512":
                    return pisht.mwhvv;
                default:
                    return pisht.xqozu;
            }
        }
    }
}
