/*
 * Defines ASN.1 nodes for PKCS data: a SET of algorithm identifiers, a SEQUENCE of object
 * identifiers, and RC2-CBC parameters holding a version integer and an IV. It also defines a
 * signer that signs through either a certificate's key or a bare asymmetric key. The nodes follow
 * the IAsn1Node protocol: Begin checks the outer type, CreateNode returns the node for each child
 * position, and Save writes the encoding back.
 */
using System;
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
    internal class AlgorithmIdentifiers : CryptographicCollection<AlgorithmIdentifier>, IAsn1Node
    {
        public AlgorithmIdentifiers()
            : base(Asn1Type.Set)
        {
        }

        /// <summary>
        /// Each child the decoder reports becomes a new AlgorithmIdentifier appended to Items,
        /// whatever its type or position, so items keep the order they have in the encoding.
        /// </summary>
        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            AlgorithmIdentifier item = new AlgorithmIdentifier();
            this.Items.Add(item);
            return item;
        }
    }

    internal class RC2CbcParameter : IAsn1Node
    {
        private readonly IntegerNode _version;
        private readonly OctetStringNode _iv;

        public RC2CbcParameter()
        {
            _version = new IntegerNode();
            _iv = new OctetStringNode();
        }

        /// <summary>
        /// Stores the key length in bits as a version integer: 40 becomes 160, 64 becomes 120 and
        /// 128 becomes 58. Any other length, such as 56, throws before either node is built.
        /// </summary>
        public RC2CbcParameter(int keyLength, byte[] iv)
        {
            switch (keyLength)
            {
                case 40: keyLength = 160; break;
                case 64: keyLength = 120; break;
                case 128: keyLength = 58; break;
                default:
                    throw new System.Security.Cryptography.CryptographicException("Invalid RC2 key length encountered.");
            }

            _version = new IntegerNode(keyLength);
            _iv = new OctetStringNode(iv, true);
        }

        /// <summary>
        /// Reverses the constructor's mapping, so a decoded version of 120 yields 64. A version
        /// outside the three known values throws instead of returning a length.
        /// </summary>
        public int KeyLength
        {
            get
            {
                int v = _version.ToInt32();
                switch (v)
                {
                    case 160: return 40;
                    case 120: return 64;
                    case 58: return 128;
                }
                throw new System.Security.Cryptography.CryptographicException("Invalid RC2 key length encountered.");
            }
        }

        public byte[] IV
        {
            get { return _iv.Value; }
        }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        /// <summary>
        /// Position 0 fills the version node and position 1 fills the IV node, both created by the
        /// parameterless constructor; later children get null.
        /// </summary>
        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            switch (position)
            {
                case 0: return _version;
                case 1: return _iv;
                default: return null;
            }
        }

        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
            // nothing to do
        }

        void IAsn1Node.Finish()
        {
            // nothing to do
        }

        /// <summary>
        /// BeginDer and EndDer bracket the write, so the version and IV sequence is emitted in DER
        /// form.
        /// </summary>
        void IAsn1Node.Save(Asn1Encoder output)
        {
            output.BeginDer();
            output.WriteSequence(_version, _iv);
            output.EndDer();
        }
    }

    /// <summary>
    /// Each constructor sets only one of _ca and _asymmetric, and Sign checks _ca to choose which
    /// key signs.
    /// </summary>
    internal class CertificateSigner : ICertificateSigner
    {
        private readonly Rebex.Security.Certificates.Certificate _ca;
        private readonly AsymmetricKeyAlgorithm _asymmetric;
        private readonly AlgorithmIdentifier _signatureAlgorithm;
        private readonly SignatureFormat _signatureFormat;

        public AlgorithmIdentifier SignatureAlgorithmIdentifier
        {
            get { return _signatureAlgorithm; }
        }

        public CertificateSigner(AsymmetricKeyAlgorithm algorithm, Rebex.Security.Certificates.SignatureHashAlgorithm? signatureHashAlgorithm)
        {
            _asymmetric = algorithm;
            _signatureAlgorithm = algorithm.GetSignatureAlgorithmIdentifier(signatureHashAlgorithm);
            // EdDSA keys sign in the Raw signature format; every other algorithm uses Pkcs.
            _signatureFormat = algorithm.Algorithm == AsymmetricKeyAlgorithmId.EdDsa
                ? SignatureFormat.Raw
                : SignatureFormat.Pkcs;
        }

        public CertificateSigner(Rebex.Security.Certificates.Certificate certificationAuthority, Rebex.Security.Certificates.SignatureHashAlgorithm? signatureHashAlgorithm)
        {
            _ca = certificationAuthority;
            // The signature algorithm combines the CA certificate's key algorithm with the
            // requested hash, and ED25519 keys use the Raw format.
            _signatureAlgorithm = AlgorithmIdentifier.CreateSignatureAlgorithm(certificationAuthority.GetKeyAlgorithmIdentifier(), signatureHashAlgorithm);
            _signatureFormat = certificationAuthority.KeyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.ED25519
                ? SignatureFormat.Raw
                : SignatureFormat.Pkcs;
        }

        public byte[] Sign(byte[] data)
        {
            // The hash given to the signing key comes from the same identifier that
            // SignatureAlgorithmIdentifier exposes.
            var hash = _signatureAlgorithm.GetHashingAlgorithmId(true);

            var parameters = new SignatureParameters();
            parameters.HashAlgorithm = hash;
            parameters.Format = _signatureFormat;

            if (_ca != null)
                return _ca.SignMessage(data, parameters);
            else
                return _asymmetric.SignMessage(data, parameters);
        }
    }

    internal class ObjectIdentifierCollection : CryptographicCollection<OidNode>, IAsn1Node
    {
        internal ObjectIdentifierCollection()
            : base(Asn1Type.Sequence)
        {
        }

        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            var node = new OidNode();
            Items.Add(node);
            return node;
        }

        /// <summary>
        /// Hides the base indexer to return ObjectIdentifier values instead of nodes. The setter
        /// wraps the value in a new OidNode and rejects null.
        /// </summary>
        public new ObjectIdentifier this[int index]
        {
            get { return base[index].Oid; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                base[index] = new OidNode(value);
            }
        }
    }
}
