/*
 * Builds, signs, encodes and reads back a request made of a yuknc subject, a zbrki key and a wznay
 * extension set. Building goes through the first constructor and then one Sign overload, which
 * folds the extensions into an attribute, encodes the CertificationRequestInfo once and signs
 * those exact bytes. Decoding goes through the byte-array constructor, whose irtks members fill
 * encodedInfo, signatureAlgorithm and signature and then reparse the info and extensions from
 * encodedInfo. Encoding writes the stored encodedInfo bytes, so Save, GetEncoded and Validate all
 * need a signature first, and a request can be signed only once.
 */
namespace lsjqb
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Security.Cryptography;
    using Rebex.Security.Certificates;
    using Rebex;
    using Rebex.Security.Cryptography;

    public class CertificationRequest : irtks
    {
        // Methods
        public CertificationRequest(yuknc warehouse_context, zbrki startup_context)
        {
            if (warehouse_context == null)
            {
                throw new ArgumentNullException(bc.cg(0xddc));
            }
            if (startup_context == null)
            {
                throw new ArgumentNullException(bc.cg(0x8de));
            }
            this.info = new CertificationRequestInfo();
            this.info.Subject = warehouse_context;
            this.info.PublicKeyInfo = startup_context;
            this.subject = warehouse_context;
            this.extensions = new wznay();
        }

        public CertificationRequest(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(bc.cg(0x373));
            }
            if (data.Length == 0)
            {
                throw new ArgumentException(bc.cg(0x58e2), bc.cg(0x373));
            }
            // Input whose first byte is not 0x30 is taken as text and unwrapped by DecodePem
            // first; input starting with that byte goes straight to ttapv.kgejz.
            if (data[0] != 0x30)
            {
                data = CertificationRequest.DecodePem(data);
            }
            ttapv.kgejz(this, data);
        }

        private static byte[] DecodePem(byte[] data)
        {
            // Any byte of 0x7f or above is rejected before the bytes are turned into a string.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] >= 0x7f)
                {
                    throw new CryptographicException(bc.cg(0x37b));
                }
            }
            string request = afhbd.vtrnn.GetString(data, 0, data.Length);
            // Trailing NUL characters are removed first, then surrounding whitespace, so the
            // header and footer checks below see the text's real ends.
            request = request.TrimEnd(new char[] { '\0' }).Trim();
            request = request.Replace(bc.cg(0x341), bc.cg(0x339));
            string header = bc.cg(0x32d);
            string footer = bc.cg(0x3f1);
            // These are the same header and footer strings Save writes, so Save output is accepted
            // here.
            if (!request.StartsWith(header, StringComparison.Ordinal))
            {
                throw new CryptographicException(bc.cg(0x37b));
            }
            if (!request.EndsWith(footer, StringComparison.Ordinal))
            {
                throw new CryptographicException(bc.cg(0x37b));
            }
            // Keeps only the part between header and footer; for example, a 10-character header,
            // an 8-character footer and 100 characters of text give Substring(10, 82).
            // Convert.FromBase64String skips the line breaks Save puts in that part.
            request = request.Substring(header.Length, request.Length - header.Length - footer.Length);
            try
            {
                return Convert.FromBase64String(request);
            }
            catch (FormatException exception)
            {
                throw new CryptographicException(bc.cg(0x3d3), exception);
            }
        }

        private void EnsureSigned()
        {
            // signature is set only by SignCore or by decoding, and in both paths encodedInfo is
            // also set by the time a constructor or Sign returns.
            if (this.signature == null)
            {
                throw new InvalidOperationException(bc.cg(0x3a6));
            }
        }

        public void Save(string filename)
        {
            if (filename == null)
            {
                throw new ArgumentNullException(bc.cg(0x38d));
            }
            // Checked before the stream is opened, so an unsigned request fails without touching
            // filename.
            this.EnsureSigned();
            using (Stream stream = yvmkf.bjlqc(filename))
            {
                this.Save(stream);
            }
        }

        public void Save(Stream outputStream)
        {
            if (outputStream == null)
            {
                throw new ArgumentNullException(bc.cg(0x58ac));
            }
            // GetEncoded repeats the signature check, so this overload also throws for an unsigned
            // request before anything is written.
            byte[] text = this.GetEncoded();
            using (StreamWriter writer = new StreamWriter(smaca.aegys(outputStream)))
            {
                // uwdhb.ajnta writes the encoded bytes between the header and footer lines that
                // DecodePem later looks for.
                writer.WriteLine(bc.cg(0x32d));
                uwdhb.ajnta(writer, text);
                writer.WriteLine(bc.cg(0x3f1));
            }
        }

        public bool Validate()
        {
            return this.Validate(null);
        }

        /// <summary>
        /// Verifies the stored signature over the encodedInfo bytes with the request's own
        /// PublicKeyInfo, using the same CreateSignatureParameters as signing. A bad signature
        /// returns false before the subject is looked at; if check is given, the subjects must also
        /// match by ToString text, and a null check, as Validate() passes, skips that test.
        /// </summary>
        public bool Validate(yuknc check)
        {
            if (this.signature == null)
            {
                throw new InvalidOperationException(bc.cg(0x3a6));
            }
            using (ydcaq request = new ydcaq())
            {
                request.bloxv(this.info.PublicKeyInfo);
                // The verified bytes are the stored encodedInfo, not a fresh encoding of info, so
                // changes to Attributes after signing do not affect the result.
                byte[] key = this.encodedInfo.bgysm;
                vwrlt provider = this.CreateSignatureParameters(request.uqufa);
                if (!request.razis(key, this.signature.fxkcg, provider))
                {
                    return false;
                }
            }
            if (check != null && (this.info.Subject.ToString() != check.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the qfdtm into a temporary ydcaq that is disposed after signing;
        /// signatureAlgorithm is set before SignCore because CreateSignatureParameters reads it.
        /// </summary>
        public void Sign(qfdtm request, SignatureHashAlgorithm signatureHashAlgorithm)
        {
            if (request == null)
            {
                throw new ArgumentNullException(bc.cg(0x5e64));
            }
            // A second call on any Sign overload throws here, before SignCore could add the
            // extensions attribute again.
            if (this.signature != null)
            {
                throw new InvalidOperationException(bc.cg(0x274));
            }
            using (ydcaq request2 = new ydcaq())
            {
                request2.ebtco(request);
                this.signatureAlgorithm = request2.yozqy(signatureHashAlgorithm);
                this.SignCore(request2);
            }
        }

        /// <summary>
        /// The caller's ydcaq is used as is and is not disposed here.
        /// </summary>
        public void Sign(ydcaq request, SignatureHashAlgorithm signatureHashAlgorithm)
        {
            if (request == null)
            {
                throw new ArgumentNullException(bc.cg(0x3340));
            }
            if (this.signature != null)
            {
                throw new InvalidOperationException(bc.cg(0x274));
            }
            this.signatureAlgorithm = request.yozqy(signatureHashAlgorithm);
            this.SignCore(request);
        }

        public void Sign(AsymmetricAlgorithm asymmetricAlgorithm, SignatureHashAlgorithm signatureHashAlgorithm)
        {
            if (asymmetricAlgorithm == null)
            {
                throw new ArgumentNullException(bc.cg(0x3340));
            }
            if (this.signature != null)
            {
                throw new InvalidOperationException(bc.cg(0x274));
            }
            // Wraps the AsymmetricAlgorithm through ydcaq.jklau with false and disposes that
            // wrapper when signing ends.
            using (ydcaq request = ydcaq.jklau(asymmetricAlgorithm, false))
            {
                this.signatureAlgorithm = request.yozqy(signatureHashAlgorithm);
                this.SignCore(request);
            }
        }

        /// <summary>
        /// Non-empty extensions are encoded and added to info.Attributes as one attribute with id
        /// bc.cg(0x25b), the same id decoding searches for to rebuild Extensions; with no
        /// extensions no attribute is added. info is then encoded once and kept in encodedInfo, and
        /// those bytes are signed, so the signed bytes, the bytes xytpx writes and the bytes
        /// Validate checks are the same.
        /// </summary>
        private void SignCore(ydcaq request)
        {
            if (this.extensions.Count > 0)
            {
                byte[] buffer = euamn.chtqy(this.extensions);
                ipmuq item = new ipmuq((cdtbe)bc.cg(0x25b), new byte[][] { buffer });
                this.info.Attributes.Add(item);
            }
            this.extensions.qsapg();
            this.info.Attributes.qsapg();
            byte[] buffer2 = euamn.chtqy(this.info);
            this.encodedInfo = new fgkpv(buffer2);
            vwrlt provider = this.CreateSignatureParameters(request.uqufa);
            byte[] buffer3 = request.qijap(buffer2, provider);
            // signature is set last, so if qijap throws, the request still counts as unsigned for
            // EnsureSigned and the Sign overloads.
            this.signature = new alhkd(buffer3, 0);
        }

        /// <summary>
        /// Shared by SignCore and Validate so both derive the same parameters from
        /// signatureAlgorithm; only ECDsa keys get SignatureFormat.Pkcs, and other key types keep
        /// the vwrlt default.
        /// </summary>
        private vwrlt CreateSignatureParameters(AsymmetricKeyAlgorithmId asymmetricAlgorithmId)
        {
            vwrlt provider = new vwrlt();
            provider.fzwac = this.signatureAlgorithm.qcedn(true);
            if (asymmetricAlgorithmId == AsymmetricKeyAlgorithmId.ECDsa)
            {
                provider.pvtyi = SignatureFormat.Pkcs;
            }
            return provider;
        }

        void irtks.clsui(sqabf warehouse_context, bool constructed, int tag)
        {
            ttapv.evgub(sqabf.clkef, warehouse_context, constructed);
        }

        irtks irtks.dtrwr(sqabf warehouse_context, bool constructed, int index)
        {
            // Each known index replaces its field with a fresh object and returns it; any other
            // index yields null.
            switch (index)
            {
                case 0:
                    this.encodedInfo = new fgkpv();
                    return this.encodedInfo;

                case 1:
                    this.signatureAlgorithm = new hfszi();
                    return this.signatureAlgorithm;

                case 2:
                    this.signature = new alhkd();
                    return this.signature;
            }
            return null;
        }

        void irtks.hgrbi(byte[] data, int sender_id, int count)
        {
        }

        /// <summary>
        /// After decoding, all three parts must be present. info is rebuilt by parsing the
        /// encodedInfo bytes and subject is taken from it through peopb. The first value of each
        /// attribute with id bc.cg(0x25b) becomes Extensions, so if several match the last one
        /// wins, and a match with no values is skipped. If none match, Extensions is an empty
        /// wznay, so it is not null afterwards.
        /// </summary>
        void irtks.uzcyw()
        {
            if (this.encodedInfo == null)
            {
                throw new CryptographicException(bc.cg(0x231));
            }
            if (this.signatureAlgorithm == null)
            {
                throw new CryptographicException(bc.cg(0x20c));
            }
            if (this.signature == null)
            {
                throw new CryptographicException(bc.cg(0x2c4));
            }
            this.info = new CertificationRequestInfo();
            ttapv.kgejz(this.info, this.encodedInfo.bgysm);
            this.subject = this.info.Subject.peopb();
            using (IEnumerator<ipmuq> enumerator = this.info.Attributes.ivbwu())
            {
                while (enumerator.MoveNext())
                {
                    ipmuq current = enumerator.Current;
                    if (string.Equals(current.qiwie.ogyfq, bc.cg(0x25b)) && (current.emrih.Count != 0))
                    {
                        byte[] buffer = current.emrih[0];
                        this.extensions = new wznay(buffer);
                        this.extensions.qsapg();
                    }
                }
            }
            if (this.extensions == null)
            {
                this.extensions = new wznay();
            }
        }

        void irtks.xytpx(euamn warehouse)
        {
            // Writes the stored encodedInfo rather than re-encoding info, so the output matches
            // what was signed or read.
            warehouse.qziin(new irtks[] { this.encodedInfo, this.signatureAlgorithm, this.signature });
        }

        // Properties
        public zbrki PublicKeyInfo
        {
            get
            {
                return this.info.PublicKeyInfo;
            }
        }

        /// <summary>
        /// Holds the constructor's argument when building, or the peopb copy of the parsed subject
        /// after decoding, kept apart from info.Subject.
        /// </summary>
        public yuknc Subject
        {
            get
            {
                return this.subject;
            }
        }

        /// <summary>
        /// Uses the first extension whose dbqjk equals bc.cg(0x5cd9) and returns null when there is
        /// none. Its vztsn bytes are parsed into a zycui. The strings from lhnid(nudfn.dducd) come
        /// first, then each lvvpk IPAddress in ToString form. For example, two strings and one
        /// address give three elements with the address last. No names at all also returns null,
        /// not an empty array.
        /// </summary>
        public string[] GetAlternativeNames()
        {
            jzlou extension = null;
            for (int i = 0; i < this.extensions.Count; i++)
            {
                if (this.extensions[i].dbqjk == bc.cg(0x5cd9))
                {
                    extension = this.extensions[i];
                    break;
                }
            }
            if (extension == null)
            {
                return null;
            }
            zycui names = new zycui();
            ttapv.kgejz(names, extension.vztsn);
            List<string> list = new List<string>();
            string[] collection = names.lhnid(nudfn.dducd);
            for (int i = 0; i < collection.Length; i++)
            {
                string item = collection[i];
                list.Add(item);
            }
            IPAddress[] addressArray = names.lvvpk();
            for (int j = 0; j < addressArray.Length; j++)
            {
                IPAddress address = addressArray[j];
                list.Add(address.ToString());
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns info.Attributes itself; entries added before Sign are encoded by SignCore, while
        /// later changes never reach the output, which comes from the stored encodedInfo.
        /// </summary>
        public twtvs Attributes
        {
            get
            {
                return this.info.Attributes;
            }
        }

        public wznay Extensions
        {
            get
            {
                return this.extensions;
            }
        }

        /// <summary>
        /// Encodes the whole request through this object's xytpx; throws until a Sign call or
        /// decoding has set the signature.
        /// </summary>
        public byte[] GetEncoded()
        {
            this.EnsureSigned();
            return euamn.chtqy(this);
        }

        // Fields
        private fgkpv encodedInfo;
        private hfszi signatureAlgorithm;
        private alhkd signature;
        private CertificationRequestInfo info;
        private yuknc subject;
        private wznay extensions;
    }
}
