/*
 * Represents the TLS Certificate handshake message, which is a 24-bit length followed by
 * certificates that each carry their own 24-bit length prefix. One constructor parses received
 * bytes into per-certificate byte copies. The other builds the list from a local CertificateChain
 * through CertificateChainEncoder. Both constructors set certificatesLength, which Length and
 * Write rely on to size and emit the list header. GetCertificateChain turns the parsed entries
 * back into Certificate objects in wire order.
 */
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;
using TlsHandshakeType = global::Rebex.Networking.Internal.TlsHandshakeType;
namespace Rebex.Net.Tls {
    internal class TlsCertificateMessage : TlsHandshakeMessage {
        /// <summary>
        /// Each entry holds one certificate's bytes, without its 3-byte length prefix.
        /// </summary>
        private System.Collections.Generic.List<ArraySlice<byte>> certificates;

        /// <summary>
        /// Sum of 3 + size over all entries, which is the value of the list length field on the
        /// wire.
        /// </summary>
        private int certificatesLength;

        public override int Length {
            get {
                // The 4-byte handshake header plus the 3-byte list length. For example, one
                // 1000-byte certificate gives certificatesLength 1003 and Length 1010.
                return certificatesLength + 7;
            }
        }

        public override void Write(byte[] buffer, int offset) {
            base.Write(buffer, offset);
            // Skips the header that base.Write emits, then writes big-endian 24-bit lengths. The
            // buffer needs Length bytes from the original offset.
            offset += 4;
            buffer[offset] = (byte)(certificatesLength >> 16 & 255);
            buffer[offset + 1] = (byte)(certificatesLength >> 8 & 255);
            buffer[offset + 2] = (byte)(certificatesLength & 255);
            offset += 3;
            for (int i = 0; i < certificates.Count; i++) {
                ArraySlice<byte> certificate = certificates[i];
                buffer[offset] = (byte)(certificate.Count >> 16 & 255);
                buffer[offset + 1] = (byte)(certificate.Count >> 8 & 255);
                buffer[offset + 2] = (byte)(certificate.Count & 255);
                offset += 3;
                certificate.CopyTo(new ArraySlice<byte>(buffer, offset));
                offset += certificate.Count;
            }
        }

        public Rebex.Security.Certificates.CertificateChain GetCertificateChain() {
            // An empty list yields null rather than an empty chain, so callers must test for null.
            if (certificates.Count == 0) {
                return null;
            }

            Rebex.Security.Certificates.CertificateChain chain = new Rebex.Security.Certificates.CertificateChain();
            foreach (ArraySlice<byte> data in certificates) {
                Rebex.Security.Certificates.Certificate certificate = new Rebex.Security.Certificates.Certificate(data.ToArray());
                chain.Add(certificate);
            }

            return chain;
        }

        public TlsCertificateMessage(byte[] buffer, int offset, int length)
            : base(TlsHandshakeType.Certificate) {
            int position = offset + 4;
            // At least 3 bytes must follow the header to hold the list length.
            if (offset + length < position + 3) {
                throw new Rebex.Net.TlsException(TlsAlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", (object)"Certificate"));
            }

            int size = buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2];
            certificatesLength = size;
            position += 3;
            int end = position + size;
            certificates = new System.Collections.Generic.List<ArraySlice<byte>>();
            while (position < end) {
                // Each entry must fit both in the received bytes and inside the declared list.
                // This rejects prefixes that overrun either bound.
                if (offset + length < position + 3) {
                    throw new Rebex.Net.TlsException(TlsAlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", (object)"Certificate"));
                }

                size = buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2];
                if (offset + length < position + 3 + size || end < position + 3 + size) {
                    throw new Rebex.Net.TlsException(TlsAlertDescription.DecodeError, StringUtil.Format("Invalid {0} message.", (object)"Certificate"));
                }

                // The certificate bytes are copied, so the entry does not reference the receive
                // buffer.
                byte[] data = new byte[size];
                System.Array.Copy(buffer, position + 3, data, 0, size);
                certificates.Add(new ArraySlice<byte>(data));
                position += 3 + size;
            }
        }

        public TlsCertificateMessage(Rebex.Security.Certificates.CertificateChain chain, Rebex.Net.TlsParameters parameters)
            : base(TlsHandshakeType.Certificate) {
            certificates = new System.Collections.Generic.List<ArraySlice<byte>>();
            // A null chain or a chain with no leaf leaves the list empty. That produces a message
            // with list length 0 and Length 7.
            if ((object)chain != null && (object)chain.LeafCertificate != null) {
                using (CertificateChainEncoder encoder = new CertificateChainEncoder()) {
                    ArraySlice<CertificateEntry> entries = encoder.GetEntries(chain, parameters.ChainOptions);
                    foreach (CertificateEntry entry in entries) {
                        certificates.Add(entry.RawData);
                    }
                }
            }

            // The field is recomputed from the encoder's entries so that it matches the bytes that
            // Write emits.
            certificatesLength = 0;
            for (int i = 0; i < certificates.Count; i++) {
                certificatesLength += 3 + certificates[i].Count;
            }
        }
    }
}
