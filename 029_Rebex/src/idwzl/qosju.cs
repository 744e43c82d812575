/*
 * Represents a TLS Certificate handshake message, whose body is a 3-byte list length followed by
 * certificates that each carry a 3-byte length prefix. One constructor parses that layout from a
 * received buffer, and the other builds the certificate list from a CertificateChain. Both
 * constructors fill the certificates list and certificatesLength, which the size property and
 * vbwmo then use to write the message back out. niezj turns the stored bytes into a
 * CertificateChain.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace idwzl
{
    internal class qosju : vudgp
    {
        private System.Collections.Generic.List<supgy<byte>> certificates;
        /// <summary>
        /// Byte count of the list body: 3 length bytes plus the data for each entry, without the
        /// 3-byte list length itself.
        /// </summary>
        private int certificatesLength;
        
        /// <summary>
        /// For two certificates of 100 and 200 bytes, certificatesLength is 306 and this returns
        /// 313: 4 bytes before the list plus 3 bytes for the list length.
        /// </summary>
        public override int gukxu
        {
            get
            {
                return this.certificatesLength + 7;
            }
        }
        
        public override void vbwmo(byte[] p0, int p1)
        {
            base.vbwmo(p0, p1);
            // Skips the 4 bytes that come before the list; base.vbwmo is called first with the
            // same offset.
            p1 += 4;
            p0[p1] = (byte)((int)this.certificatesLength >> 16 & 255);
            p0[p1 + 1] = (byte)((int)this.certificatesLength >> 8 & 255);
            p0[p1 + 2] = (byte)((int)this.certificatesLength & 255);
            p1 += 3;
            // Each entry is written as a big-endian 3-byte length, then the entry's bytes, and the
            // offset moves past both.
            for (int i = 0; i < this.certificates.Count; i++)
            {
                supgy<byte> item = this.certificates[i];
                p0[p1] = (byte)((int)item.gecka >> 16 & 255);
                p0[p1 + 1] = (byte)((int)item.gecka >> 8 & 255);
                p0[p1 + 2] = (byte)((int)item.gecka & 255);
                p1 += 3;
                item.ejmjt(new supgy<byte>(p0, p1));
                p1 += item.gecka;
            }
        }
        
        public Rebex.Security.Certificates.CertificateChain niezj()
        {
            // An empty list gives null, not an empty chain.
            if (this.certificates.Count == 0)
            {
                return null;
            }
            Rebex.Security.Certificates.CertificateChain result = new Rebex.Security.Certificates.CertificateChain();
            foreach (supgy<byte> current in this.certificates)
            {
                Rebex.Security.Certificates.Certificate certificate = new Rebex.Security.Certificates.Certificate(current.xysmw());
                result.Add(certificate);
            }
            return result;
        }
        
        public qosju(byte[] p0, int p1, int p2) : 
                base(Rebex.Net.HandshakeType.Certificate)
        {
            // Skips the 4 bytes before the list; p1 + p2 marks the end of the received region.
            int num = p1 + 4;
            if ((p1 + p2) < (num + 3))
            {
                throw new Rebex.Net.TlsException((zkaak)50, buqhy.hzwmp("Invalid {0} message.", "Certificate"));
            }
            // Big-endian 24-bit length, so it is at most 16777215 and can't be negative.
            int num2 = (int)p0[num] * 65536 + (int)p0[num + 1] * 256 + (int)p0[num + 2];
            this.certificatesLength = num2;
            num += 3;
            // num3 is the end of the list as declared; the loop reads entries until it reaches it.
            int num3 = num + num2;
            this.certificates = new System.Collections.Generic.List<supgy<byte>>();
            while (num < num3)
            {
                if ((p1 + p2) < (num + 3))
                {
                    throw new Rebex.Net.TlsException((zkaak)50, buqhy.hzwmp("Invalid {0} message.", "Certificate"));
                }
                num2 = (int)p0[num] * 65536 + (int)p0[num + 1] * 256 + (int)p0[num + 2];
                // The entry is checked against the end of the received region (p1 + p2) and the
                // declared list end, so an entry running past either is rejected before any copy.
                if ((p1 + p2) < (num + 3 + num2) || num3 < (num + 3 + num2))
                {
                    throw new Rebex.Net.TlsException((zkaak)50, buqhy.hzwmp("Invalid {0} message.", "Certificate"));
                }
                // Each entry is copied into its own array, so the stored certificates don't depend
                // on later changes to p0.
                byte[] p3 = new byte[num2];
                Array.Copy(p0, num + 3, p3, 0, num2);
                this.certificates.Add(new supgy<byte>(p3));
                num += 3 + num2;
            }
        }
        
        public qosju(Rebex.Security.Certificates.CertificateChain p0, Rebex.Net.TlsParameters p1) : 
                base(Rebex.Net.HandshakeType.Certificate)
        {
            this.certificates = new System.Collections.Generic.List<supgy<byte>>();
            // A null chain or one without a leaf certificate gives an empty list, which is
            // serialized as a zero list length.
            if (p0 != null && p0.LeafCertificate != null)
            {
                using (fafsh current = new fafsh())
                {
                    using (supgy<dqxzw>.pxuxx enumerator = current.kipzg(p0, p1.bolqt).wxdve())
                    {
                        while (enumerator.MoveNext())
                        {
                            dqxzw current2 = enumerator.Current;
                            this.certificates.Add(current2.zxwac);
                        }
                    }
                }
            }
            // Recomputed from the entries so that gukxu and vbwmo agree with what will be written.
            this.certificatesLength = 0;
            for (int i = 0; i < this.certificates.Count; i++)
            {
                this.certificatesLength += 3 + this.certificates[i].gecka;
            }
        }
    }
}
