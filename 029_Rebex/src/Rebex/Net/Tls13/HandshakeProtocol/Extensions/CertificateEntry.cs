/*
 * Represents one entry of a TLS 1.3 Certificate message: the certificate type, the X.509
 * certificate bytes or a raw SubjectPublicKeyInfo, and the entry's extensions. The constructor
 * requires the field that matches the type to be non-empty, and rejects any other type. Every
 * extension member forwards to the wrapped IHandshakeExtensionsOwner, which the entry disposes.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;
using CertificateType = global::xaaom.CertificateType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    /// <summary>
    /// see https://tools.ietf.org/html/rfc8446#section-4.4.2
    /// </summary>
    internal struct CertificateEntry : IEquatable<CertificateEntry>, IHandshakeExtensionsOwner, IDisposable
    {
        public const string NAME = "CertificateEntry";

        [ReadOnlyField]
        private CertificateType _type;

        [ReadOnlyField]
        private ArrayView<byte> _asn1SubjectPublicKeyInfo;

        [ReadOnlyField]
        private ArrayView<byte> _certData;
        
        [ReadOnlyField]
        private IHandshakeExtensionsOwner _handshakeExtensionsOwner;

        /// <summary>
        /// X509 requires certData and RawPublicKey requires asn1SubjectPublicKeyInfo; the other
        /// field may be empty. Any other type throws ArgumentException, and extensions is stored
        /// unchecked.
        /// </summary>
        public CertificateEntry(CertificateType type, 
            ArrayView<byte> asn1SubjectPublicKeyInfo,
            ArrayView<byte> certData,
            IHandshakeExtensionsOwner extensions)
            :this()
        {
            switch (type)
            {
                case CertificateType.X509:                 
                    if (certData.IsEmpty)
                    {
                        throw new ArgumentNullException("certData"); 
                    }
                    break;
                case CertificateType.RawPublicKey:
                    if (asn1SubjectPublicKeyInfo.IsEmpty)
                    {
                        throw new ArgumentNullException("asn1SubjectPublicKeyInfo"); 
                    }
                    break;
                default:
                    throw new ArgumentException("type"); 
            }            

            _type = type;
            _asn1SubjectPublicKeyInfo = asn1SubjectPublicKeyInfo;
            _certData = certData;
            _handshakeExtensionsOwner = extensions;
        }

        public CertificateType Type { get { return _type; } }
        public ArrayView<byte> ASN1_SubjectPublicKeyInfo { get { return _asn1SubjectPublicKeyInfo; } }
        public ArrayView<byte> CertData { get { return _certData; } }

        /// <summary>
        /// Returns whichever field the type requires: the certificate bytes for X509, otherwise the
        /// SubjectPublicKeyInfo.
        /// </summary>
        public ArrayView<byte> GetCertificateData()
        {
            if (Type == CertificateType.X509)
            {
                return CertData;
            }

            return ASN1_SubjectPublicKeyInfo;
        }

        public IEnumerable<Extension> Extensions 
        { 
            get { return _handshakeExtensionsOwner.Extensions; } 
        }

        public Optional<Extension> LastExtension
        {
            get { return _handshakeExtensionsOwner.LastExtension; }
        }

        public int ExtensionsCount
        {
            get { return _handshakeExtensionsOwner.ExtensionsCount; }
        }

        public IHandshakeExtensionsOwner ExtensionsOwner
        {
            get { return _handshakeExtensionsOwner; }
        }


        public Optional<Extension> GetExtension(ExtensionType extensionType)
        {
            return ExtensionsOwner.GetExtension(extensionType); 
        }

        public int GetExtensionsTlsVectorLength()
        {
            return ExtensionsOwner.GetExtensionsTlsVectorLength(); 
        }

        public bool HasExtension(ExtensionType extensionType)
        {
            return ExtensionsOwner.HasExtension(extensionType); 
        }

        public void ReplaceExtension(Extension extension)
        {
            _handshakeExtensionsOwner.ReplaceExtension(extension); 
        }

        public void NotifyExtensionChanged()
        {
            _handshakeExtensionsOwner.NotifyExtensionChanged(); 
        }

        /// <summary>
        /// Checks type and byte views first, then defers to the Equals of the two Extensions
        /// sequence objects.
        /// </summary>
        public bool Equals(CertificateEntry other)
        {
            if (Type != other.Type) return false;
            if (!ASN1_SubjectPublicKeyInfo.Equals(other.ASN1_SubjectPublicKeyInfo)) return false;
            if (!CertData.Equals(other.CertData)) return false;

            return Extensions.Equals(other.Extensions);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return obj is CertificateEntry
                && Equals((CertificateEntry) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-by-397 steps wrap on overflow instead of throwing in a
            // checked context.
            unchecked
            {
                int hash = ((int) Type * 397) ^ ASN1_SubjectPublicKeyInfo.GetHashCode();
                hash = (hash * 397) ^ CertData.GetHashCode();
                return (hash * 397) ^ Extensions.GetHashCode();
            }
        }

        public override string ToString()
        {
            return LoggingTools.WriteVerbose(this, new ObjectFormatter()).ToString();
        }

        /// <summary>
        /// CompareExchange clears the field and disposes the owner only if the field still held it,
        /// so repeated or racing calls on the same variable dispose it once. This is a struct, so
        /// only this copy's field is cleared; copies taken earlier still reference the owner.
        /// </summary>
        public void Dispose()
        {
            var current = _handshakeExtensionsOwner;
            if (current != null && System.Threading.Interlocked.CompareExchange(ref _handshakeExtensionsOwner, null, current) != null)
           {
                current.Dispose();
            }
        }
    }
}
