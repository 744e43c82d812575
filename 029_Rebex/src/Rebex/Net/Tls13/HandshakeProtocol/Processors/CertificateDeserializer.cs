/*
 * Parses the body of a TLS 1.3 Certificate message: a request context with a one-byte length, then
 * a list with a 24-bit length whose entries are each a 24-bit-length certificate blob followed by
 * an extensions block. The loop keeps a running count of bytes consumed and checks it against the
 * declared list length after each part of an entry, so an entry whose length prefix, data or
 * extensions would run past the list is rejected with a syntax exception. Extensions are parsed by
 * the base class, and every entry is recorded as an X.509 certificate.
 */
using Rebex.IO;
using Rebex.Net.Misc;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using CertificateType = global::xaaom.CertificateType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
    internal class CertificateDeserializer : HandshakeMessageDeserializerBase<CertificateMessage>
    {
        private const string INVALID_CERTIFICATE_ENTRY_LENGTH_ERROR = "Deserializer - invalid length of the certificate entry.";

        public CertificateDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndianReaderPool)
            : base(extensionMessagesRules, bigEndianReaderPool)
        { }

        protected override CertificateMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
        {
            byte certificateContextLength = rawData.ReadByte();
            ArrayView<byte> certificateContext = rawData.ReadDataShared(certificateContextLength);

            int certificateListLength = (int)rawData.ReadUint24();

            int processedCertificateDataLength = 0;
            var certificateEntries = LightListFactory.CreateLightList<CertificateEntry>(8);

            // Each pass adds 3 + data + 2 + extensions bytes to the count; for example, a 60-byte
            // certificate with 10 bytes of extensions moves the count from 0 to 75, and the loop
            // ends once the count reaches the list length.
            while (processedCertificateDataLength < certificateListLength)
            {
                // The 3-byte length prefix is counted before it is read, so a list with room left
                // for fewer than 3 bytes fails here: with length 2, 3 > 2 throws.
                processedCertificateDataLength += 3;

                if (processedCertificateDataLength > certificateListLength)
                {
                    throw new Tls13SyntaxException(INVALID_CERTIFICATE_ENTRY_LENGTH_ERROR);
                }

                UInt24 certificateDataLength = rawData.ReadUint24();
                processedCertificateDataLength += (int)certificateDataLength;

                if (processedCertificateDataLength > certificateListLength)
                {
                    throw new Tls13SyntaxException(INVALID_CERTIFICATE_ENTRY_LENGTH_ERROR);
                }

                ArrayView<byte> certificateData = rawData.ReadDataShared((int)certificateDataLength);
                // Counts the 2-byte extensions length prefix that the next read consumes.
                processedCertificateDataLength += 2;

                ushort extensionsLength = rawData.ReadUInt16();
                processedCertificateDataLength += extensionsLength;

                if (processedCertificateDataLength > certificateListLength)
                {
                    throw new Tls13SyntaxException(INVALID_CERTIFICATE_ENTRY_LENGTH_ERROR);
                }

                // Steps back over the extensions length just read, so DeserializeExtensions starts
                // at the block's own length prefix.
                rawData.Position -= 2;
                IHandshakeExtensionsOwner extensions = DeserializeExtensions(rawData, header);
                var entry = new CertificateEntry(CertificateType.X509, ArrayView<byte>.Empty, certificateData, extensions);

                certificateEntries.Add(entry);
            }

            // With pooled resources on, the list's inner span is released while copying out;
            // otherwise the entries are only copied.
            CertificateEntry[] certificateEntriesArray = Tls13FeatureToggles.UsePooledResources
                ? certificateEntries.ToArrayAndReleaseInnerSpan()
                : certificateEntries.ToArray();

            return new CertificateMessage(header, certificateContext, certificateEntriesArray);
        }
    }
}
