/*
 * Models the TLS 1.3 certificate_authorities extension, which carries a list of distinguished
 * names. One constructor takes a non-empty list to send, and the other parses received bytes
 * straight away. Sending needs DoGetExtensionLength to run before DoSerialize. The first encodes
 * every name and caches the bytes and both length prefixes; the second writes only those cached
 * values. Equality, hashing and ToString all work on one string made by joining the names with
 * semicolons.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    using Utils;
    using Security.Certificates;
    using Rebex.Utils;
    using Rebex.Net.Tls13.HandshakeProtocol.Messages;

    /// <summary>
    /// The server MAY send the "certificate_authorities" extension to indicate which CAs it trusts via the ClientHello message.
    /// The "extension_data" field of this extension contains a "CertificateAuthoritiesExtension" value:
    /// struct {
    ///     DistinguishedName authorities&lt;3..2^16-1&gt;;
    /// } CertificateAuthoritiesExtension;
    /// opaque DistinguishedName&lt;1..2^16-1&gt;;
    /// The client can then select only certificates signed by one of the root certificates described by this extension.
    /// @see https://tools.ietf.org/html/rfc8446#section-4.2.4
    /// </summary>
    internal class CertificateAuthoritiesExtension : Extension, IEquatable<CertificateAuthoritiesExtension>
    {
        /// <summary>
        /// The minimum extension length is 2 + 3 = 5: the 2-byte vector length plus the smallest
        /// vector, which is one 2-byte name length and one name byte.
        /// </summary>
        public const int MIN_EXTENSION_SIZE = 5;
        public const int MAX_EXTENSION_SIZE = ushort.MaxValue; 
        public const int MIN_AUTHORITIES_VECTOR_SIZE = 3;
        public const int MAX_AUTHORITIES_VECTOR_SIZE = ushort.MaxValue; 
        public const int MIN_DISTINGUISHED_NAME_SIZE = 1;
        public const int MAX_DISTINGUISHED_NAME_SIZE = ushort.MaxValue;

        [ReadOnlyField]
        private ArrayView<DistinguishedName> _authorities;
        /// <summary>
        /// A single static delegate is passed to ReadTlsArrayView to read each list element.
        /// </summary>
        [ReadOnlyField] 
        private static Func<IBigEndianDataReader, DistinguishedName> _readDistinguishedNameFunc = readDistinguishedName;
        
        /// <summary>
        /// Filled by DoGetExtensionLength and read by DoSerialize.
        /// </summary>
        private byte[][] _authoritiesData;
        private ushort _authoritiesLength;
        private ushort _extensionLength;

        public CertificateAuthoritiesExtension(ArrayView<byte> extensionData, HandshakeMessageType handshakeType) :
            base(ExtensionType.CertificateAuthorities, extensionData, handshakeType)
        {
            parseExtension();
        }

        /// <summary>
        /// Rejects an empty list with ArgumentException.
        /// </summary>
        public CertificateAuthoritiesExtension(ArrayView<DistinguishedName> authorities, HandshakeMessageType handshakeMessageType) :
            base(ExtensionType.CertificateAuthorities, handshakeMessageType)
        {
            if (authorities.IsEmpty)
            {
                throw new ArgumentException("authorities");
            }

            _authorities = authorities;
        }


        public ArrayView<DistinguishedName> Authorities { get { return _authorities; } }

        /// <summary>
        /// Compares the joined name strings, so two lists whose names print the same, in the same
        /// order, are equal.
        /// </summary>
        public bool Equals(CertificateAuthoritiesExtension other)
        {
            return getAuthoritiesNames().Equals(other.getAuthoritiesNames());
        }

        public override string ToString()
        {
            return getAuthoritiesNames();
        }

        /// <summary>
        /// Each name costs its encoded bytes plus a 2-byte length prefix. Example: names of 10 and
        /// 20 bytes give an authorities length of 12 + 22 = 34 and an extension length of 36.
        /// </summary>
        protected override ushort DoGetExtensionLength()
        {
            _authoritiesData = new byte[Authorities.Length][];

            var authoritiesLength = 0;
            for (int i = 0; i < _authorities.Count; i++)
            {
                var currentAuthority = _authorities[i].ToArray();
                _authoritiesData[i] = currentAuthority;
                _authoritiesLength = 0;
                authoritiesLength += currentAuthority.Length + sizeof(ushort);
            }

            _authoritiesLength = (ushort) authoritiesLength;
            _extensionLength = (ushort) (_authoritiesLength + sizeof(ushort));

            return _extensionLength;
        }

        /// <summary>
        /// For the example above this writes 00 24, 00 22, then 00 0A with 10 bytes, then 00 14
        /// with 20 bytes.
        /// </summary>
        protected override void DoSerialize(PacketStream tlsStream)
        {
            tlsStream.Write(_extensionLength);
            tlsStream.Write(_authoritiesLength);
            foreach (var authority in _authoritiesData)
            {
                tlsStream.Write((ushort)authority.Length);
                tlsStream.WriteData(authority);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return obj is CertificateAuthoritiesExtension
                   && Equals((CertificateAuthoritiesExtension)obj);
        }

        public override int GetHashCode()
        {
            return getAuthoritiesNames().GetHashCode();
        }

        private void parseExtension()
        {
            // Reads the extension length and checks it is 5..65535, then the vector length. It
            // then reads the names and rejects any bytes left over.
            using (var bigEndianDataReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                var extensionLength = (int) bigEndianDataReader.ReadUInt16();

                if (extensionLength < MIN_EXTENSION_SIZE
                    || extensionLength > MAX_EXTENSION_SIZE)
                {
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
                }

                var authorititesVectorArraySize = (int)bigEndianDataReader.ReadUInt16();

                // Vector lengths below 3 cannot hold even one name and are rejected.
                if (authorititesVectorArraySize < MIN_AUTHORITIES_VECTOR_SIZE
                    || extensionLength > MAX_EXTENSION_SIZE)
                {
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
                }

                _authorities = bigEndianDataReader.ReadTlsArrayView(
                    _readDistinguishedNameFunc,
                    authorititesVectorArraySize);

                if (!bigEndianDataReader.IsPositionAtEnd())
                {
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        private static DistinguishedName readDistinguishedName(IBigEndianDataReader reader)
        {
            // The 2-byte length must be nonzero. A ushort cannot exceed the maximum, so only zero
            // fails here.
            var distinguishedNameSize = (int) reader.ReadUInt16();

            if (distinguishedNameSize < MIN_DISTINGUISHED_NAME_SIZE
                || distinguishedNameSize > MAX_DISTINGUISHED_NAME_SIZE)
            {
                throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }

            byte[] distinguishedNameData = reader.ReadData(distinguishedNameSize);

            return new DistinguishedName(distinguishedNameData);
        }

        /// <summary>
        /// Example: names printing "A" and "B" give "A;B"; an empty list gives string.Empty.
        /// </summary>
        private string getAuthoritiesNames()
        {
            string names = string.Empty;
            foreach (var authority in Authorities)
            {
                names = names.Equals(string.Empty)
                    ? authority.ToString()
                    : names + ";" + authority;
            }
            return names;
        }
    }
}
