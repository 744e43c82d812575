/*
 * Represents a key held by an SSH agent: the blob is parsed into an SshPublicKey for its
 * algorithm, size and fingerprint, while signing is handed to the dtazn client that listed the
 * key, which sends the blob and data back to the agent. Only the public key, a comment and the
 * client are stored, so every signature costs one agent round trip.
 */
using System;

namespace axqwa
{
    internal sealed class qphhf : axqwa.nonqr
    {
        /// <summary>
        /// client is required because gvrwi signs through it; a null comment becomes an empty
        /// string.
        /// </summary>
        public qphhf(byte[] keyBlob, string comment, axqwa.dtazn client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException("sshAgentProtocolClient");
            }

            this.ylgxp = comment ?? string.Empty;
            this.client = client;
            this.publicKey = new Rebex.Net.SshPublicKey(keyBlob);
        }

        public string ylgxp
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
        public Rebex.Net.SshHostKeyAlgorithm qdmvb
        {
            get
            {
                return this.publicKey.KeyAlgorithm;
            }
        }
        public string KeyAlgorithmId
        {
            get
            {
                return this.publicKey.KeyAlgorithmId;
            }
        }
        public int qwiyh
        {
            get
            {
                return this.publicKey.KeySize;
            }
        }
        /// <summary>
        /// Agent keys carry no certificate here; this always returns null.
        /// </summary>
        public Rebex.Security.Certificates.Certificate adqjb
        {
            get
            {
                return null;
            }
        }
        public Rebex.Net.SshFingerprint ltddk
        {
            get
            {
                return this.publicKey.Fingerprint;
            }
        }

        /// <summary>
        /// Maps the algorithm name to agent flags, sends the sign request through client.wokep and
        /// turns the returned segment into an array; with rawSignature false that reply is returned
        /// as is, otherwise it passes through vetxa.zqauj first.
        /// </summary>
        public byte[] gvrwi(byte[] data, string algorithm, bool rawSignature)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }
            var flags = ToSignatureFlags(algorithm);
            byte[] signature = this.client.wokep(this, (axqwa.cvgth<byte>)data, flags).xgotk();
            if (!rawSignature)
            {
                return signature;
            }

            return vetxa.zqauj(signature);
        }
        public byte[] zqxxd()
        {
            var key = this.publicKey;
            var result = key.GetPublicKey();
            return result;
        }
        public byte[] gpawm(string algorithm)
        {
            var key = this.publicKey;
            var result = key.gcxwb(algorithm);
            return result;
        }
        private static eephn ToSignatureFlags(string algorithm)
        {
            switch (algorithm)
            {
                case "ssh-rsa":
                case "ssh-dss":
                    return axqwa.eephn.rxoqk;

                case "ssh-rsa-sha256@ssh.com":
                case "rsa-sha2-256":
                    return axqwa.eephn.faoud;

                case "rsa-sha2-512":
                    return axqwa.eephn.diupc;
            }
            return axqwa.eephn.ikrzk;
        }
        /// <summary>
        /// Always true for keys of this type.
        /// </summary>
        public bool mtdrn
        {
            get
            {
                return true;
            }
        }
        private readonly axqwa.dtazn client;
        private readonly Rebex.Net.SshPublicKey publicKey;
        private string comment;
    }
}
