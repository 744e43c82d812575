/*
 * Small value types for the TLS 1.3 key schedule: ASCII-encoded HKDF labels, a transcript hash
 * checked against its algorithm's size, and secrets that carry a hash size which must equal their
 * length. Each type records whether it was built through a checking constructor. A default
 * instance reports IsValid false, and its implicit conversions go through EnsureValid, which
 * passes the type to izgcz.nfvis when the value is not valid. Secret converts both ways with rpewc
 * and from omcfg, and the hash-sized secret wrappers each hold a Secret and convert back to it.
 */
using System;

namespace axqwa
{
    /// <summary>
    /// Label text plus its encoded bytes. Equality compares the text, and the hash code comes from
    /// the bytes.
    /// </summary>
    internal struct HkdfLabel : IEquatable<HkdfLabel>
    {
        [mnult]
        private static readonly Func<string, cvgth<byte>> _labelEncoder;

        [mnult]
        private string _rawLabel;
        [mnult]
        private cvgth<byte> _value;
        [mnult]
        private bool _isValid;

        /// <summary>
        /// The ASCII encoder is wrapped once by binil.coxlk, and every label goes through the
        /// wrapped encoder.
        /// </summary>
        static HkdfLabel()
        {
            _labelEncoder = GetLabelHashValue;
            _labelEncoder = binil.coxlk(_labelEncoder);
        }

        /// <summary>
        /// Null text throws ArgumentNullException. For example, "tls13 key" is stored along with
        /// its 9 ASCII bytes.
        /// </summary>
        public HkdfLabel(string rawLabel)
        {
            this = default;

            if (rawLabel == null) { throw new System.ArgumentNullException(nameof(rawLabel)); }

            _rawLabel = rawLabel;

            _value = _labelEncoder(rawLabel);
            _isValid = true;
        }

        public bool IsValid => this._isValid;
        public cvgth<byte> Value => this._value;
        /// <summary>
        /// A default instance has no text, so "&lt;Null&gt;" is shown instead, and two default
        /// labels compare equal.
        /// </summary>
        public string RawLabel => this._rawLabel ?? "<Null>";

        /// <summary>
        /// Converting to bytes goes through EnsureValid, so a default label cannot pass as an empty
        /// label.
        /// </summary>
        public static implicit operator cvgth<byte>(HkdfLabel label)
        {
            label.EnsureValid();
            return label.Value;
        }

        public bool Equals(HkdfLabel other)
        {
            return RawLabel.Equals(other.RawLabel);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is HkdfLabel e && this.Equals(e);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public void EnsureValid()
        {
            if (this.IsValid == false) { izgcz.nfvis<HkdfLabel>(); }
        }

        private static cvgth<byte> GetLabelHashValue(string rawLabel)
        {
            return System.Text.Encoding.ASCII.GetBytes(rawLabel);
        }

        public override string ToString()
        {
            return kmhqr.gqwxe(
                "IsValid: {0}, RawLabel: {1}, Value: {2}",
                this.IsValid, this.RawLabel, this.Value);
        }
    }


    /// <summary>
    /// Transcript hash tagged with its algorithm. Equality and the hash code use only the bytes,
    /// not the algorithm.
    /// </summary>
    internal struct MessagesHash : IEquatable<MessagesHash>
    {
        [mnult]
        private cvgth<byte> _hash;
        [mnult]
        private Rebex.Security.Cryptography.HashingAlgorithmId _algorithm;
        [mnult]
        private bool _isValid;

        public MessagesHash(cvgth<byte> hash, Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
        {
            this = default;

            // The length must match what puwjm.bwnlf gives for the algorithm, or ArgumentException
            // is thrown.
            if (hash.adlty != (int)puwjm.bwnlf(algorithm)) { throw new System.ArgumentException(nameof(hash)); }

            this._hash = hash;
            this._algorithm = algorithm;
            this._isValid = true;
        }

        public cvgth<byte> Value => this._hash;
        public int HashSizeInBytes => this.Value.adlty;
        public bool IsValid => this._isValid;
        public Rebex.Security.Cryptography.HashingAlgorithmId HashAlgorithm => this._algorithm;

        public void EnsureValid()
        {
            // Reports the failure under awygo, the type this value converts into, rather than
            // under MessagesHash.
            if (this.IsValid == false) { izgcz.nfvis<awygo>(); }
        }

        public bool Equals(MessagesHash other)
        {
            return this.Value.Equals(other.Value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is MessagesHash e && this.Equals(e);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public static implicit operator cvgth<byte>(MessagesHash messagesHash)
        {
            messagesHash.EnsureValid();
            return messagesHash.Value;
        }

        public static implicit operator awygo(MessagesHash messagesHash)
        {
            messagesHash.EnsureValid();
            return new awygo(messagesHash.Value);
        }
    }


    /// <summary>
    /// Secret tied to a hash size. PreBaseSecret, ResumptionSecret and ServerSecret have the same
    /// shape, checks and conversions, and are kept as separate types.
    /// </summary>
    internal struct PreBaseSecret : IEquatable<PreBaseSecret>
    {
        [mnult]
        private Secret _secret;
        [mnult]
        private tpvms _hashSize;
        [mnult]
        private bool _isValid;

        public bool IsValid => this._isValid;

        public void EnsureValid()
        {
            if (this.IsValid == false) { izgcz.nfvis<PreBaseSecret>(); }
        }

        public cvgth<byte> Value => this._secret.Value;
        public tpvms HashHashSizeInBytes => this._hashSize;

        public bool Equals(PreBaseSecret other)
        {
            return this._secret.Equals(other._secret) && this._hashSize.Equals(other._hashSize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is PreBaseSecret e && this.Equals(e);
        }

        /// <summary>
        /// Mixes the secret's hash and the size's hash with a multiply by 397 and an XOR, so both
        /// parts affect the result.
        /// </summary>
        public override int GetHashCode()
        {
            return (this._secret.GetHashCode() * 397) ^ this._hashSize.GetHashCode();
        }

        public override string ToString()
        {
            return kmhqr.fgotn(
                "PreBaseSecret: HashHashSizeInBytes: {0}, Secret: {1}",
                this.HashHashSizeInBytes, this._secret);
        }

        /// <summary>
        /// The secret must be valid, txdur is called on hashSize, and the secret's length must
        /// equal the size. For example, a 32-byte secret with size 48 throws ArgumentException.
        /// </summary>
        public PreBaseSecret(Secret secret, tpvms hashSize)
        {
            secret.EnsureValid();
            hashSize.txdur();

            this._secret = secret;
            this._hashSize = hashSize;

            if (secret.Value.adlty != (int)hashSize) { throw new System.ArgumentException(nameof(secret)); }

            this._isValid = true;
        }

        public static implicit operator Secret(PreBaseSecret preBaseSecret)
        {
            preBaseSecret.EnsureValid();
            return preBaseSecret._secret;
        }

        public static implicit operator cvgth<byte>(PreBaseSecret preBaseSecret)
        {
            preBaseSecret.EnsureValid();
            return preBaseSecret.Value;
        }

        /// <summary>
        /// Builds the secret from puwjm.clkvc for the algorithm and uses puwjm.bwnlf as its size,
        /// so the constructor's length check must pass for that algorithm.
        /// </summary>
        public static PreBaseSecret Create(Rebex.Security.Cryptography.HashingAlgorithmId algorithm)
        {
            return new PreBaseSecret(new Secret(puwjm.clkvc(algorithm)), puwjm.bwnlf(algorithm));
        }
    }


    /// <summary>
    /// Same checks as PreBaseSecret: the secret must be valid and its length must equal the hash
    /// size.
    /// </summary>
    internal struct ResumptionSecret : IEquatable<ResumptionSecret>
    {
        [mnult]
        private Secret _secret;
        [mnult]
        private tpvms _hashSize;
        [mnult]
        private bool _isValid;

        public bool IsValid => this._isValid;

        public void EnsureValid()
        {
            if (this.IsValid == false) { izgcz.nfvis<ResumptionSecret>(); }
        }

        public cvgth<byte> Value => this._secret.Value;
        public tpvms HashHashSizeInBytes => this._hashSize;

        public bool Equals(ResumptionSecret other)
        {
            return this._secret.Equals(other._secret) && this._hashSize.Equals(other._hashSize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is ResumptionSecret e && this.Equals(e);
        }

        public override int GetHashCode()
        {
            return (this._secret.GetHashCode() * 397) ^ this._hashSize.GetHashCode();
        }

        public override string ToString()
        {
            return kmhqr.fgotn(
                "ResumptionSecret: HashHashSizeInBytes: {0}, Secret: {1}",
                this.HashHashSizeInBytes, this._secret);
        }

        /// <summary>
        /// A failed check throws, so no instance with a mismatched size is ever returned.
        /// </summary>
        public ResumptionSecret(Secret secret, tpvms hashSize)
        {
            secret.EnsureValid();
            hashSize.txdur();

            this._secret = secret;
            this._hashSize = hashSize;

            if (secret.Value.adlty != (int)hashSize) { throw new System.ArgumentException(nameof(secret)); }

            this._isValid = true;
        }

        public static implicit operator Secret(ResumptionSecret resumptionSecret)
        {
            resumptionSecret.EnsureValid();
            return resumptionSecret._secret;
        }

        public static implicit operator cvgth<byte>(ResumptionSecret resumptionSecret)
        {
            resumptionSecret.EnsureValid();
            return resumptionSecret.Value;
        }
    }


    // https://datatracker.ietf.org/doc/html/rfc8446#section-7.1

    internal struct Secret : IEquatable<Secret>
    {
        [mnult]
        private cvgth<byte> _value;
        [mnult]
        private bool _isValid;

        /// <summary>
        /// An input whose fezlr flag is set throws ArgumentNullException and is never stored.
        /// </summary>
        public Secret(cvgth<byte> secret)
        {
            this = default;

            if (secret.fezlr) { throw new System.ArgumentNullException(nameof(secret)); }

            _value = secret;
            _isValid = true;
        }

        public bool IsValid => this._isValid;
        public cvgth<byte> Value => this._value;

        public void EnsureValid()
        {
            if (this.IsValid == false) { izgcz.nfvis<Secret>(); }
        }

        /// <summary>
        /// Equality and the hash code come from the byte value alone.
        /// </summary>
        public bool Equals(Secret other)
        {
            return this.Value.Equals(other.Value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is Secret e && this.Equals(e);
        }

        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }

        public static implicit operator cvgth<byte>(Secret secret)
        {
            secret.EnsureValid();
            return secret.Value;
        }

        public static implicit operator rpewc(Secret secret)
        {
            secret.EnsureValid();
            return new rpewc(secret.Value);
        }

        /// <summary>
        /// Conversions from rpewc and omcfg go through the constructor, so an input whose fezlr
        /// flag is set throws here as well.
        /// </summary>
        public static implicit operator Secret(rpewc pseudoRandomKey)
        {
            return new Secret(pseudoRandomKey.hgkxq);
        }

        public static implicit operator Secret(omcfg outputKeyingMaterial)
        {
            return new Secret(outputKeyingMaterial.lwsfb);
        }

        public override string ToString()
        {
            return kmhqr.zqksg("Value: {0}", this._value);
        }
    }


    /// <summary>
    /// Same checks as PreBaseSecret: the secret must be valid and its length must equal the hash
    /// size.
    /// </summary>
    internal struct ServerSecret : IEquatable<ServerSecret>
    {
        [mnult]
        private Secret _secret;
        [mnult]
        private tpvms _hashSize;
        [mnult]
        private bool _isValid;

        public bool IsValid => this._isValid;

        public void EnsureValid()
        {
            if (this.IsValid == false) { izgcz.nfvis<ServerSecret>(); }
        }

        public cvgth<byte> Value => this._secret.Value;
        public tpvms HashHashSizeInBytes => this._hashSize;

        public bool Equals(ServerSecret other)
        {
            return this._secret.Equals(other._secret) && this._hashSize.Equals(other._hashSize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            return obj is ServerSecret e && this.Equals(e);
        }

        public override int GetHashCode()
        {
            return (this._secret.GetHashCode() * 397) ^ this._hashSize.GetHashCode();
        }

        public override string ToString()
        {
            return kmhqr.fgotn(
                "ServerSecret: HashHashSizeInBytes: {0}, Secret: {1}",
                this.HashHashSizeInBytes, this._secret);
        }

        /// <summary>
        /// txdur is called on hashSize before the length comparison, as in the other hash-sized
        /// secrets.
        /// </summary>
        public ServerSecret(Secret secret, tpvms hashSize)
        {
            secret.EnsureValid();
            hashSize.txdur();

            this._secret = secret;
            this._hashSize = hashSize;

            if (secret.Value.adlty != (int)hashSize) { throw new System.ArgumentException(nameof(secret)); }

            this._isValid = true;
        }

        public static implicit operator Secret(ServerSecret serverSecret)
        {
            serverSecret.EnsureValid();
            return serverSecret._secret;
        }

        public static implicit operator cvgth<byte>(ServerSecret serverSecret)
        {
            serverSecret.EnsureValid();
            return serverSecret.Value;
        }
    }
}
