/*
 * Reads and writes the body of a TLS Certificate handshake message: a 3-byte big-endian list
 * length followed by certificates that each carry their own 3-byte length. One constructor parses
 * received bytes and the other takes a local chain. Both fill the same list of raw certificate
 * blobs and the summed length, which vvmbx and inqfb then rely on, and webzf turns the list back
 * into a CertificateChain.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
namespace mwgvd
{
    
    internal class asddm : porqy
    {
        
        /// <summary>
        /// Encoded bytes of each certificate, kept in list order.
        /// </summary>
        private List<ddddk<byte>> certificates;
        
        /// <summary>
        /// Byte size of the certificate list, not counting its own 3-byte prefix; each entry counts
        /// its 3-byte length plus its bytes.
        /// </summary>
        private int certificatesLength;
        
        public override int vvmbx
        {
            get
            {
                // Adds the 4 bytes skipped ahead of the list and the 3-byte list length; for
                // entries of 100 and 200 bytes, certificatesLength is 103 + 203 = 306 and the
                // result is 313.
                return this.certificatesLength + 7;
            }
        }
        
        public override void inqfb(byte[] p0, int p1)
        {
            base.inqfb(p0, p1);
            // Skips the 4 bytes ahead of the body before writing the list.
            p1 += 4;
            // Writes the list length as 3 bytes, most significant first, so 306 becomes 0x00,
            // 0x01, 0x32.
            p0[p1] = (byte)(this.certificatesLength >> 16 & 255);
            p0[p1 + 1] = (byte)(this.certificatesLength >> 8 & 255);
            p0[p1 + 2] = (byte)(this.certificatesLength & 255);
            p1 += 3;
            for (int counter = 0; counter < this.certificates.Count; counter++)
            {
                ddddk<byte> certificate = this.certificates[counter];
                p0[p1] = (byte)(certificate.iojei >> 16 & 255);
                p0[p1 + 1] = (byte)(certificate.iojei >> 8 & 255);
                p0[p1 + 2] = (byte)(certificate.iojei & 255);
                p1 += 3;
                // Passes the output buffer at the current position to viopg for the certificate
                // bytes, then the position moves past them.
                certificate.viopg(new ddddk<byte>(p0, p1));
                p1 += certificate.iojei;
            }
        }
        
        public CertificateChain webzf()
        {
            // An empty list gives null rather than an empty chain.
            if (this.certificates.Count == 0)
            {
                return null;
            }
            CertificateChain ret = new CertificateChain();
            using (List<ddddk<byte>>.Enumerator enumerator = this.certificates.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ddddk<byte> ii = enumerator.Current;
                    // Each blob becomes a Certificate, added in stored order.
                    Certificate item = new Certificate(ii.oxium());
                    ret.Add(item);
                }
            }
            return ret;
        }
        
        public asddm(byte[] buffer, int offset, int length) : base(qcfzm.Certificate)
        {
            int num = offset + 4;
            // Each bounds check is against the end of the whole message, and each entry also
            // against the list end, so a length reaching past either fails inside the loop.
            if (offset + length < num + 3)
            {
                throw new TlsException(bhjqe.DecodeError, yxega.kvppd("Invalid {0} message.", "Certificate"));
            }
            // num3 below marks the end of the list, which the loop must reach exactly.
            int num2 = (int)buffer[num] * 65536 + (int)buffer[num + 1] * 256 + (int)buffer[num + 2];
            this.certificatesLength = num2;
            num += 3;
            int num3 = num + num2;
            this.certificates = new List<ddddk<byte>>();
            while (num < num3)
            {
                if (offset + length < num + 3)
                {
                    throw new TlsException(bhjqe.DecodeError, yxega.kvppd("Invalid {0} message.", "Certificate"));
                }
                num2 = (int)buffer[num] * 65536 + (int)buffer[num + 1] * 256 + (int)buffer[num + 2];
                if (offset + length < num + 3 + num2 || num3 < num + 3 + num2)
                {
                    throw new TlsException(bhjqe.DecodeError, yxega.kvppd("Invalid {0} message.", "Certificate"));
                }
                // Each certificate gets its own array, so the list does not share the input
                // buffer.
                byte[] array = new byte[num2];
                Array.Copy(buffer, num + 3, array, 0, num2);
                this.certificates.Add(new ddddk<byte>(array));
                num += 3 + num2;
            }
        }
        
        public asddm(CertificateChain chain, TlsParameters parameters) : base(qcfzm.Certificate)
        {
            this.certificates = new List<ddddk<byte>>();
            // A null chain, or one without a leaf, leaves the list empty, so the written message
            // carries a zero list length.
            if (chain != null && chain.LeafCertificate != null)
            {
                lgtsw lgtsw = new lgtsw();
                try
                {
                    // bkgfh is given the chain and parameters.wtvch, and the mnxsp of each item it
                    // returns is stored as the bytes to send.
                    ddddk<tashw> ffhux = lgtsw.bkgfh(chain, parameters.wtvch);
                    using (ddddk<tashw>.dchsj ienumeratorVgiv = ffhux.brinw())
                    {
                        while (ienumeratorVgiv.MoveNext())
                        {
                            tashw tashw = ienumeratorVgiv.Current;
                            this.certificates.Add(tashw.mnxsp);
                        }
                    }
                }
                finally
                {
                    if (lgtsw != null)
                    {
                        ((IDisposable)lgtsw).Dispose();
                    }
                }
            }
            // The total is computed from the collected entries, so vvmbx and inqfb agree with the
            // list.
            this.certificatesLength = 0;
            for (int counter = 0; counter < this.certificates.Count; counter++)
            {
                this.certificatesLength += 3 + this.certificates[counter].iojei;
            }
        }
    }
}
