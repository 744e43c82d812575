/*
 * Builds and parses the certificate request handshake message, which holds acceptable certificate
 * types, an optional list of signature algorithms and a list of acceptable certificate authority
 * names. One constructor fills default values for sending, and the other decodes received bytes.
 * The woyzr property gives the encoded size, and aicit writes into a buffer of at least that size
 * starting at offset, so the two must stay in step field by field.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace axqwa
{
    internal class CertificateRequestMessage : dckum
    {
        /// <summary>
        /// Protocol values are cast to int and compared with this; at or above it, the signature
        /// algorithm list is present on the wire.
        /// </summary>
        private const int Tls12Version = 0x0303;

        private byte[] certificateTypes;
        /// <summary>
        /// Null when the protocol is below Tls12Version, so both sizing and writing skip the whole
        /// section, including its length prefix.
        /// </summary>
        private ushort[] signatureAlgorithms;
        private Rebex.Security.Certificates.DistinguishedName[] certificateAuthorities;
        
        public Rebex.Security.Certificates.DistinguishedName[] CertificateAuthorities
        {
            get
            {
                return this.certificateAuthorities;
            }
        }
        
        /// <summary>
        /// Adds the 4 header bytes, the types with a 1-byte count, the algorithms with a 2-byte
        /// length, and a 2-byte authorities prefix plus each name with its own 2-byte prefix; e.g.
        /// 2 types, 6 algorithms and one 50-byte name give 4+3+14+2+52 = 75.
        /// </summary>
        public override int woyzr
        {
            get
            {
                int length = 4;
                length += 1 + this.certificateTypes.Length;
                if (this.signatureAlgorithms != null)
                {
                    length += 2 + this.signatureAlgorithms.Length * 2;
                }
                length += 2;
                for (int i = 0; i < this.certificateAuthorities.Length; i++)
                {
                    length += (this.certificateAuthorities[i].ToArray().Length + 2);
                }
                return length;
            }
        }
        
        public override void aicit(byte[] buffer, int offset)
        {
            base.aicit(buffer, offset);
            // Skips the 4 header bytes that woyzr also counts, written by the base call above.
            offset += 4;
            buffer[offset] = (byte)this.certificateTypes.Length;
            offset++;
            this.certificateTypes.CopyTo(buffer, offset);
            offset += this.certificateTypes.Length;
            if (this.signatureAlgorithms != null)
            {
                int algorithmsLength = this.signatureAlgorithms.Length * 2;
                // Multi-byte lengths and values are written big-endian, high byte first.
                buffer[offset] = (byte)(algorithmsLength >> 8 & 255);
                buffer[offset + 1] = (byte)(algorithmsLength & 255);
                offset += 2;
                for (int i = 0; i < this.signatureAlgorithms.Length; i++)
                {
                    buffer[offset] = (byte)(this.signatureAlgorithms[i] >> 8);
                    buffer[offset + 1] = (byte)(this.signatureAlgorithms[i] & 255);
                    offset += 2;
                }
            }
            // Reserves the 2-byte authorities length, which is filled in only after the names have
            // been written and their total is known.
            offset += 2;
            int authoritiesStart = offset;
            for (int j = 0; j < this.certificateAuthorities.Length; j++)
            {
                byte[] name = this.certificateAuthorities[j].ToArray();
                buffer[offset] = (byte)(name.Length >> 8 & 255);
                buffer[offset + 1] = (byte)(name.Length & 255);
                offset += 2;
                name.CopyTo(buffer, offset);
                offset += name.Length;
            }
            // Turns offset into the byte count of all name entries with their prefixes; for one
            // 50-byte name this is 52.
            offset -= authoritiesStart;
            buffer[authoritiesStart - 2] = (byte)(offset >> 8 & 255);
            buffer[authoritiesStart - 1] = (byte)(offset & 255);
        }
        
        public CertificateRequestMessage(Rebex.Security.Certificates.DistinguishedName[] authorities, Rebex.Net.TlsProtocol protocol) : base(Rebex.Net.HandshakeType.CertificateRequest)
        {
            // The array is stored as given, not copied, so later changes by the caller show up in
            // the encoded output.
            certificateAuthorities = authorities;
            certificateTypes = new byte[]
            {
                1,
                2
            };
            if ((int)protocol >= Tls12Version)
            {
                signatureAlgorithms = new ushort[]
                {
                    257,
                    513,
                    1025,
                    1281,
                    1537,
                    514
                };
            }
        }
        
        /// <summary>
        /// Every read is checked against offset + count first, and each failure throws DecodeError;
        /// the signature algorithm section is read only when the protocol says it is present.
        /// </summary>
        public CertificateRequestMessage(byte[] buffer, int offset, int count, Rebex.Net.TlsProtocol protocol) : base(Rebex.Net.HandshakeType.CertificateRequest)
        {
            int position = offset + 4;
            if (offset + count < position + 1)
            {
                throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
            }
            int length = (int)buffer[position];
            position++;
            if (offset + count < position + length)
            {
                throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
            }
            this.certificateTypes = new byte[length];
            Array.Copy(buffer, position, this.certificateTypes, 0, length);
            position += length;
            if ((int)protocol >= Tls12Version)
            {
                if (offset + count < position + 2)
                {
                    throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
                }
                // The algorithm list length is in bytes, and an odd value is rejected because each
                // entry takes two bytes.
                length = (int)(buffer[position] * 256 + buffer[position + 1]);
                position += 2;
                if (offset + count < position + length || (length & 1) != 0)
                {
                    throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
                }
                length /= 2;
                this.signatureAlgorithms = new ushort[length];
                for (int i = 0; i < length; i++)
                {
                    this.signatureAlgorithms[i] = (ushort)((int)buffer[position] * 256 + (int)buffer[position + 1]);
                    position += 2;
                }
            }
            if (offset + count < position + 2)
            {
                throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
            }
            length = (int)(buffer[position] * 256 + buffer[position + 1]);
            position += 2;
            // The authorities length marks where the loop stops, while the individual checks below
            // keep each name within offset + count.
            int end = position + length;
            List<DistinguishedName> list = new List<DistinguishedName>();
            while (position < end)
            {
                if (offset + count < position + 2)
                {
                    throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
                }
                // Each name has its own 2-byte length, and its bytes are copied out before being
                // passed to DistinguishedName.
                length = (int)(buffer[position] * 256 + buffer[position + 1]);
                if (offset + count < position + 2 + length)
                {
                    throw new Rebex.Net.TlsException(hlvnv.DecodeError, kmhqr.zqksg("Invalid {0} message.", "CertificateRequest"));
                }
                byte[] nameBytes = new byte[length];
                Array.Copy(buffer, position + 2, nameBytes, 0, length);
                DistinguishedName item = new DistinguishedName(nameBytes);
                list.Add(item);
                position += 2 + length;
            }
            // An authorities length of zero yields an empty array, not null.
            this.certificateAuthorities = list.ToArray();
        }
    }
}
