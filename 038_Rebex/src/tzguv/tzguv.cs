using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
namespace tzguv
{
    /// <summary>Represents a request to a Timestamp Authority.</summary>
    public class seyva : xlbgj
    {
        // Version	INTEGER	v1(1)
        private qrpxo version;
        // MessageImprint	Message imprint	No
        private dnybg messageImprint;
        // Nonce	INTEGER	Optional
        private qrpxo nonce;
        // CertReq	BOOLEAN	Optional
        private hilpt certificateRequest;
        // ReqPolicy	OID	Optional
        private xyhcm policy;
        // Extensions	IMPLICIT Extensions	Optional
        private jlvor extensions;

        /// <summary>Gets the version of the request.</summary>
        public int waswt => version.unfih();
        /// <summary>Gets the imprint of the message to be timestamped.</summary>
        public dnybg bdudi => messageImprint;
        /// <summary>Gets the requested policy object identifier.</summary>
        public wizuq wrloi => policy?.tjnat;

        /// <summary>Gets the nonce value sent with request.</summary>
        internal byte[] btzej => nonce?.egvkl;

        /// <summary>Gets a copy of the nonce value sent with request.</summary>
        public byte[] yyshx() { return nonce == null ? null : (byte[])nonce.egvkl.Clone(); }

        /// <summary>Gets a value indicating whether to request Timestamp Authority certificates.</summary>
        public bool qlupi => certificateRequest == null ? false : certificateRequest.ibjtv();

        /// <summary>Initializes a new instance of the Request.</summary>
        public seyva(byte[] hash, HashingAlgorithmId hashAlgorithm, string requestedPolicy = null, bool requestCertificate = true)
        {
            version = new qrpxo(1);
            messageImprint = new dnybg(hashAlgorithm, hash);
            nonce = new qrpxo(tmqlb.nlwfr(8));
            // http://www.ietf.org/rfc/rfc3161.txt, Section 2.4.1
            // To ensure that the Nonce is a positive number to be represented as an ASN.1 INTEGER,
            // the sender SHOULD set the most significant bit of the first octet to zero.
            nonce.egvkl[0] &= 0x7f;
            // Force the lowest bit of the first octet on so the encoded nonce never starts with a
            // zero byte. Together with the cleared top bit, the first octet always lies in
            // 0x01..0x7F, so the INTEGER stays positive and minimal and keeps all 8 bytes when it
            // round-trips.
            nonce.egvkl[0] |= 0x01;
            certificateRequest = new hilpt(requestCertificate);

            if (requestedPolicy != null)
                policy = new xyhcm(requestedPolicy);
        }

        /// <summary>Initializes a new instance of the Request.</summary>
        public seyva(nqkky signerInfo, HashingAlgorithmId hashAlgorithm, string requestedPolicy = null, bool requestCertificate = true)
            : this(LoadMessageDigest(signerInfo, hashAlgorithm), hashAlgorithm, requestedPolicy, requestCertificate) { }

        private static byte[] LoadMessageDigest(nqkky signerInfo, HashingAlgorithmId hashAlgorithm)
        {
            // The signer info must already be signed; without a signature value there is nothing
            // to hash.
            if (signerInfo == null)
                throw new ArgumentNullException(nameof(signerInfo));

            var signature = signerInfo.exwdx;
            if (signature == null)
                throw new InvalidOperationException("SignerInfo does not contain a signature yet.");
            // The digest covers the signature value of the signer info, not the signed content.
            // This is what gets stamped when a countersignature timestamp is requested for an
            // existing signature.
            return innwl.mbjtr(hashAlgorithm, signature);
        }

        /// <summary>
        /// The empty instance is used only for parsing. Its version and imprint are created empty
        /// so the decoder can fill them.
        /// </summary>
        private seyva()
        {
            version = new qrpxo();
            messageImprint = new dnybg();
        }

        /// <summary>Loads a <see cref="seyva"/> from a byte array.</summary>
        public static seyva ekioh(byte[] data)
        {
            var retval = new seyva();
            tsujt.oofeq(retval, data);
            return retval;
        }

        /// <summary>Loads a <see cref="seyva"/> from a stream.</summary>
        public static seyva awclg(Stream inputStream)
        {
            var retval = new seyva();
            // Disposing the decoder ends the input. Parsing is completed and checked only once the
            // whole stream has been copied.
            using (var encoder = new tsujt(retval))
                inputStream.CopyTo(encoder);
            return retval;
        }

        /// <summary>Saves the <see cref="seyva"/> to a stream.</summary>
        public void chbyo(Stream output)
        {
            if (output == null)
                throw new ArgumentNullException(nameof(output));

            var encoder = new nlmwj(output);
            encoder.dlaah(this);
            encoder.xioev();
        }

        /// <summary>Saves the <see cref="seyva"/> to a byte array.</summary>
        public byte[] dobxn()
        {
            return nlmwj.iuimf(this);
        }
        void xlbgj.nilog(xkjxt encoding, bool strict, int expectedTag)
        {
            // TimeStampReq  ::=  SEQUENCE  {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, strict);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool strict, int expectedTag)
        {
            switch (expectedTag)
            {
                // TimeStampReq  ::= SEQUENCE  {
                // version                  INTEGER  { v1(1) },
                case 0: return version;
                // messageImprint           MessageImprint,
                case 1: return messageImprint;
                // extensions               [0] IMPLICIT Extensions OPTIONAL
                case 65536:
                    extensions = new jlvor();
                    return new dltpa(extensions, 0, xkjxt.fcdgo);
            }
            // Optional request fields carry no tag numbers, so each is recognised by its universal
            // type: INTEGER is the nonce, OBJECT IDENTIFIER is the policy, BOOLEAN is certReq.
            if (encoding == xkjxt.jcewq)
            {
                // nonce                    INTEGER           OPTIONAL,
                if (nonce == null)
                    nonce = new qrpxo();
                return nonce;
            }
            if (encoding == xkjxt.vsvhs)
            {
                // reqPolicy                TSAPolicyId     OPTIONAL,  ::= OBJECT IDENTIFIER
                if (policy == null)
                    policy = new xyhcm();
                return policy;
            }
            if (encoding == xkjxt.qmmtb)
            {
                // certReq                  BOOLEAN    DEFAULT FALSE,
                if (certificateRequest == null)
                    certificateRequest = new hilpt();
                return certificateRequest;
            }
            return null;
        }

        void xlbgj.bgiyw(byte[] buffer, int offset, int count)
        {
        }

        void xlbgj.hkgcg()
        {
        }

        /// <summary>
        /// The write order is version, imprint, policy, nonce, certReq, then extensions, as the
        /// TimeStampReq definition lays out.
        /// </summary>
        void xlbgj.wgofq(nlmwj encoder)
        {
            List<xlbgj> items = new List<xlbgj>();
            items.Add(version);
            items.Add(messageImprint);
            if (policy != null)
                items.Add(policy);
            if (nonce != null)
                items.Add(nonce);
            if (certificateRequest != null)
                items.Add(certificateRequest);
            if (extensions != null)
                items.Add(new dltpa(extensions, 0, xkjxt.fcdgo));
            encoder.sujts();
            encoder.tjlvh(items);
            encoder.foapr();
        }
    }
    /// <summary>Represents a Timestamp Authority response.</summary>
    public class lvnwy : xlbgj
    {
        //  PKIStatusInfo status; 3.2.3 Response Format
        private mudfk statusInfo;
        //  TimeStampToken timeStampToken    OPTIONAL
        private jqlpp tokenData;
        private tnwtj timestampToken;

        internal mudfk kcnnn => statusInfo;

        /// <summary>Gets the Timestamp Authority response code.</summary>
        public TimestampResponseStatus jfyqe => statusInfo.sarjz;

        /// <summary>Gets a human-readable text containing explanation why the TSA did not issue Timestamp Token.</summary>
        public string zbscs => statusInfo.vgeyk;

        /// <summary>Gets the Timestamp Token.</summary>
        public tnwtj jotxz => timestampToken;

        /// <summary>
        /// Gets the <see cref="fhexm"/> from the timestamp token contained in the response.
        /// If there is no token the property returns <b>null</b>.
        /// </summary>
        public fhexm tfzpd => timestampToken == null ? null : timestampToken.yrnfl;

        /// <summary>
        /// A token is stored as its encoded bytes, so writing the response reuses those exact
        /// bytes.
        /// </summary>
        private lvnwy(mudfk status, tnwtj token)
        {
            statusInfo = status;
            timestampToken = token;
            if (token != null)
                tokenData = new jqlpp(token.ipugy());
        }

        /// <summary>
        /// The status object must exist before parsing, because the decoder fills it in place under
        /// tag 0.
        /// </summary>
        private lvnwy() { statusInfo = new mudfk(); }

        /// <summary>Loads a <see cref="lvnwy"/> from a byte array.</summary>
        public static lvnwy vvpky(byte[] data)
        {
            var retval = new lvnwy();
            tsujt.oofeq(retval, data);
            return retval;
        }

        /// <summary>Loads a <see cref="lvnwy"/> from a stream.</summary>
        public static lvnwy jknsx(Stream inputStream)
        {
            var retval = new lvnwy();
            using (var encoder = new tsujt(retval))
                inputStream.CopyTo(encoder);
            return retval;
        }

        /// <summary>Creates <see cref="lvnwy"/> that represents a succeffully processed request.</summary>
        /// <param name="token">The token.</param>
        /// <returns>A <see cref="lvnwy"/>.</returns>
        public static lvnwy fdsxf(tnwtj token)
        {
            if (token == null)
                throw new ArgumentNullException(nameof(token), "Value cannot be null.");
            return new lvnwy(new mudfk(TimestampResponseStatus.Granted), token);
        }

        /// <summary>Creates <see cref="lvnwy"/> that represents a rejected request.</summary>
        /// <param name="statusString">Human-readable text containing explanation why the TSA did not issue Timestamp token.</param>
        /// <returns>A <see cref="lvnwy"/>.</returns>
        public static lvnwy rkogn(string statusString)
        {
            return new lvnwy(new mudfk(TimestampResponseStatus.Rejected, statusString), null);
        }

        /// <summary>Saves the <see cref="lvnwy"/> to the stream.</summary>
        public void hemif(Stream output)
        {
            if (output == null)
                throw new ArgumentNullException(nameof(output));

            var encoder = new nlmwj(output);
            encoder.dlaah(this);
            encoder.xioev();
        }

        /// <summary>Saves the <see cref="lvnwy"/> to a byte array.</summary>
        public byte[] izlfm()
        {
            return nlmwj.iuimf(this);
        }
        void xlbgj.nilog(xkjxt encoding, bool strict, int expectedTag)
        {
            // TimeStampResp ::= SEQUENCE  {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, strict);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool strict, int expectedTag)
        {
            switch (expectedTag)
            {
                // TimeStampResp ::= SEQUENCE  {
                //   status                  PKIStatusInfo	 RFC 3161， 3.2.3 Response Format,
                case 0: return this.statusInfo;
                //   timeStampToken          TimeStampToken       OPTIONAL}
                case 1: return tokenData ?? (tokenData = new jqlpp());
                default: return null;
            }
        }

        void xlbgj.bgiyw(byte[] buffer, int offset, int count)
        {
        }

        /// <summary>
        /// The token is parsed only after the whole response has been read, and only when token
        /// bytes were present. jotxz stays null for rejected replies.
        /// </summary>
        void xlbgj.hkgcg()
        {
            if (tokenData == null || tokenData.qnrnb == null)
                return;
            timestampToken = new tnwtj(tokenData.qnrnb);
        }

        void xlbgj.wgofq(nlmwj encoder)
        {
            List<xlbgj> items = new List<xlbgj>();
            items.Add(statusInfo);
            // The token is written only when there are encoded bytes, so a rejected response holds
            // just the status.
            if (tokenData != null && tokenData.qnrnb != null)
                items.Add(tokenData);
            encoder.sujts();
            encoder.tjlvh(items);
            encoder.foapr();
        }



        /// <summary>Validates the digital signature on the Timestamp Token by using the Timestamp Authority's certificate.</summary>
        /// <param name="request">The original timestamp request.</param>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud pdjep(seyva request, bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request), "Value cannot be null.");

            // Any request mismatch maps to InvalidSignature, and the message text from the check
            // is dropped. Call sqqrq instead to get the reason as an exception.
            if (GetValidationError(request) != null)
                return new zzdud(SignatureValidationStatus.InvalidSignature);
            // The request's own imprint hash is passed on, so the token signature is checked
            // against what was asked for, not only against what the token claims.
            return timestampToken.scokm(request.bdudi.kcios, onlyLocalCache, revocationMode, revocationFlag);
        }

        /// <summary>Validates the digital signature by using signer's public key contained in the Timestamp Authority's certificate.</summary>
        /// <param name="signature">The <see cref="nqkky"/> to verify.</param>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud orhrj(nqkky signature, bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (signature == null)
                throw new ArgumentNullException(nameof(signature), "Value cannot be null.");

            if (signature.exwdx == null)
                throw new ArgumentException("Signature not available.", nameof(signature));

            // IsValid checks only the response structure and status. The nonce and imprint of the
            // original request are not compared on this path.
            if (IsValid() == false)
                return new zzdud(SignatureValidationStatus.InvalidSignature);

            return timestampToken.wbweu(signature.exwdx, onlyLocalCache, revocationMode, revocationFlag);
        }

        /// <summary>Validates the digital signature by using signer's public key contained in the Timestamp Authority's certificate.</summary>
        /// <param name="message">The original timestamped message.</param>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud pgjfg(byte[] message, bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message), "Value cannot be null.");

            if (IsValid() == false)
                return new zzdud(SignatureValidationStatus.InvalidSignature);

            return timestampToken.wbweu(message, onlyLocalCache, revocationMode, revocationFlag);
        }

        /// <summary>Validates the message hash algorithm imprint by using signer's public key contained in the Timestamp Authority's certificate.</summary>
        /// <param name="hash">The hash of the timestamped message.</param>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud muhle(byte[] hash, bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (hash == null)
                throw new ArgumentNullException(nameof(hash), "Value cannot be null.");

            if (IsValid() == false)
                return new zzdud(SignatureValidationStatus.InvalidSignature);

            return timestampToken.scokm(hash, onlyLocalCache, revocationMode, revocationFlag);
        }

        /// <summary>Validates the signature by using signer's public key contained in the Timestamp Authority's certificate.</summary>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud kvjrq(bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (IsValid() == false)
                return new zzdud(SignatureValidationStatus.InvalidSignature);

            return timestampToken.nftpb(onlyLocalCache, revocationMode, revocationFlag);
        }

        internal void sqqrq(seyva request)
        {
            string error = GetValidationError(request);
            if (error != null)
                throw new CryptographicException(error);
        }

        private bool IsValid()
        {
            return GetValidationError(null) == null;
        }

        /// <summary>
        /// Returns null when the response passes, otherwise a message. The checks run in order:
        /// status, token presence, TSTInfo version, then, only when a request is given, nonce,
        /// policy and message imprint. The first failure wins.
        /// </summary>
        private string GetValidationError(seyva request)
        {
            // Check response status.
            if ((this.kcnnn.sarjz != TimestampResponseStatus.Granted && this.kcnnn.sarjz != TimestampResponseStatus.GrantedWithModifications) &&
                !(this.kcnnn.sarjz == TimestampResponseStatus.RevocationWarning && this.jotxz != null))
                return ilden.mviln("TSA response status indicates error: {0}", this.kcnnn.ToString());

            // Check timestamp token.
            if (this.jotxz == null) return "TSA response does not contain TimestampToken.";
            if (tfzpd == null) return "TSA response does not contain TimestampTokenInfo.";
            if (tfzpd.poyfx != 1) return ilden.mviln("Unsupported TSA response version ({0}).", tfzpd.poyfx);

            // Verify request.
            if (request == null) return null;

            // Verify nonce
            if (request.btzej != null)
            {
                if (tfzpd.ddqrr == null) return "TSA response does not contain Nonce.";

                if (!ijatk.ufkix(request.btzej, tfzpd.ddqrr)) return "TSA response contains unexpected Nonce.";
            }

            // Verify policy
            if (request.wrloi != null && request.wrloi.xtwrs != tfzpd.sskte.xtwrs)
                return "TSA response contains unexpected Policy.";

            // Verify message hash.
            if (
                !ijatk.ufkix(request.bdudi.kcios, tfzpd.ikjsa.kcios) ||
                request.bdudi.wxfdr.rgmcf.xtwrs != tfzpd.ikjsa.wxfdr.rgmcf.xtwrs)
                return "TSA response contains unexpected MessageImprint.";

            return null;
        }
    }



    /// <summary>Represents an RFC 3161 timestamp token.</summary>
    public class tnwtj
    {
        private jqlpp rawData;
        private xxxoq cms;
        private fhexm tokenInfo;

        /// <summary>Gets the <see cref="fhexm"/> of the timestamp token.</summary>
        public fhexm yrnfl => tokenInfo;

        /// <summary>Gets or sets the CRL revocation checking flags.</summary>
        public opmxf bvmii
        {
            get { return this.cms.iyyky; }
            set { this.cms.iyyky = value; }
        }

        /// <summary>Gets the collection of certificates embedded in the underlying CMS message.</summary>
        public oiubl ynhgi => cms.ybvkw;

        /// <summary>Gets the collection of validated certificates.</summary>
        public xzplx kmbby => cms.weltm;

        /// <summary>Gets or sets the time limit for certificate chain building.</summary>
        public vvoph qtsay
        {
            get { return this.cms.bbyrk; }
            set { this.cms.bbyrk = value; }
        }



        private tnwtj(xxxoq cms, fhexm info)
        {
            this.cms = cms;
            tokenInfo = info;
        }

        internal tnwtj(byte[] data)
        {
            rawData = new jqlpp(data);
            // ContentInfo ::= SEQUENCE {
            //   contentType ContentType,
            //   content [0] EXPLICIT ANY DEFINED BY contentType }
            // ContentType ::= OBJECT IDENTIFIER
            cms = new xxxoq();
            cms.xupxj = true;
            cms.bbyrk = vvoph.uaorv;
            cms.nnfub(data);
            // The outer type and the encapsulated content type are both checked against
            // id-ct-TSTInfo. A CMS message carrying anything else is refused before TSTInfo
            // parsing is tried.
            if (!cms.eegtq.xtwrs.Equals("1.2.840.113549.1.9.16.1.4", StringComparison.OrdinalIgnoreCase))
                throw new CryptographicException("Not a Timestamp token.");

            // A detached or empty CMS body has no TSTInfo to read, so it fails here rather than
            // inside the parser.
            if (cms.tnxku == null)
                throw new CryptographicException("Timestamp token has no content.");

            if (!cms.tnxku.igcwg.xtwrs.Equals("1.2.840.113549.1.9.16.1.4", StringComparison.OrdinalIgnoreCase))
                throw new CryptographicException("Timestamp token has invalid content type.");

            tokenInfo = new fhexm(cms.tnxku.ttrzv());
        }

        /// <summary>Issues timestamp token.</summary>
        /// <param name="request">The timestamp request.</param>
        /// <param name="signer">The certificate with private key to use for the timestamp token signing.</param>
        /// <returns>A <see cref="tnwtj"/>.</returns>
        public static tnwtj cinev(seyva request, nlvws signer)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            if (signer == null)
                throw new ArgumentNullException(nameof(signer));

            return lomik(request, new rngre(signer, HashingAlgorithmId.SHA256));
        }

        /// <summary>Issues timestamp token.</summary>
        /// <param name="request">The timestamp request.</param>
        /// <param name="options">The options.</param>
        /// <returns>A <see cref="tnwtj"/>.</returns>
        public static tnwtj lomik(seyva request, rngre options)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));

            if (options == null)
                throw new ArgumentNullException(nameof(options));

            var signer = options.krlee;
            if (signer == null)
                throw new ArgumentException("Signer certificate is missing.", nameof(options));

            var certificate = signer.iyqvk;
            if (certificate == null)
                throw new ArgumentException("Signer certificate is missing.", nameof(options));

            // The usage check on the signer certificate runs unless the options turn it off. A
            // failure throws before anything is signed.
            if (!options.xzhfi)
            {
                var error = CheckTimeStampingUsage(certificate);
                if (error != null)
                    throw new CertificateException("Signer certificate has invalid usage: " + error);
            }

            // One local timestamp serves both as the TSTInfo genTime and as the signer info
            // signing time, so the two always agree.
            var signingTime = DateTime.Now;
            var info = new fhexm(
                request.wrloi,
                request.bdudi,
                Guid.NewGuid().ToByteArray(),
                signingTime,
                request.btzej,
                certificate.ocbfs(),
                false
                );

            var signerInfoOptions = new yebvh
            {
                ripin = SignatureFormat.Pkcs,
                tnbrx = options.vjwrw,
                xbrve = options.qxvmb
            };

            var signerInfo = new nqkky(signer, signerInfoOptions, uajlz.vagqd);
            // Embeds the signing-certificate-v2 attribute built from the signer certificate,
            // binding the signature to that exact certificate.
            signerInfo.dfpsq.Add(new lqawi(SigningCertificateV2Oid, new byte[][] { new ioebe(certificate).rgjwv() }));
            signerInfo.wiecb = signingTime;

            var timestamp = new xxxoq(new hzyww(TimestampTokenInfoOid, info.bxknj()));
            timestamp.nzhdw = options.qxvmb;
            timestamp.weltm.Add(signerInfo);
            timestamp.okqva(options.fzvuj | uvilx.pbsed);
            // Certificates are included in the token only when the request set certReq; otherwise
            // certReq defaults to false.
            timestamp.bbyrk = request.qlupi ? vvoph.Yes : vvoph.uaorv;
            timestamp.xupxj = true;

            return new tnwtj(timestamp, info);
        }

        /// <summary>Loads a <see cref="tnwtj"/> from a byte array.</summary>
        public static tnwtj tmyui(byte[] data)
        {
            return new tnwtj(data);
        }

        /// <summary>Saves the <see cref="tnwtj"/> to the stream.</summary>
        public void qxtmr(Stream output)
        {
            if (output == null)
                throw new ArgumentNullException(nameof(output));

            // The bytes as loaded are written back unchanged when present, which keeps the signed
            // encoding intact. The CMS is re-encoded only for tokens issued in memory.
            if (this.rawData == null || this.rawData.qnrnb == null || this.rawData.qnrnb.Length == 0)
                this.cms.picml(output);
            else
                output.Write(this.rawData.qnrnb, 0, this.rawData.qnrnb.Length);
        }

        /// <summary>Saves the <see cref="tnwtj"/> to a byte array.</summary>
        public byte[] ipugy()
        {
            // Returns a copy, so callers cannot alter the stored encoded token.
            if (this.rawData == null || rawData.qnrnb == null || this.rawData.qnrnb.Length == 0)
                return this.cms.kbpcd();
            else
                return (byte[])this.rawData.qnrnb.Clone();
        }

        /// <summary>Validates the digital signature by using signer's public key contained in the Timestamp Authority's certificate.</summary>
        /// <param name="message">The original timestamped message.</param>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud wbweu(byte[] message, bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message), "Value cannot be null.");

            var hash = innwl.mbjtr(this.yrnfl.ikjsa.vyuyg, message);
            return this.TestValidity(hash, onlyLocalCache, revocationMode, revocationFlag);
        }

        /// <summary>Validates the message hash algorithm imprint by using signer's public key contained in the Timestamp Authority's certificate.</summary>
        /// <param name="hash">The hash of the timestamped message.</param>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud scokm(byte[] hash, bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            if (hash == null)
                throw new ArgumentNullException(nameof(hash), "Value cannot be null.");

            return TestValidity(hash, onlyLocalCache, revocationMode, revocationFlag);
        }

        /// <summary>Validates the digital signature on the Timestamp Token by using the Timestamp Authority's certificate.</summary>
        /// <param name="onlyLocalCache"><b>True</b> to search for certificates in the local certificate cache only.</param>
        /// <param name="revocationMode">Specifies the revocation check mode.</param>
        /// <param name="revocationFlag">Specifies the portion of the certificate chain that is tested for revocation.</param>
        /// <returns>A <see cref="zzdud"/> value that can be passed to methods to verify digital signature. Besides that, the object returned by this method contains information about validation of Timestamp Authority's certificate.</returns>
        public zzdud nftpb(bool onlyLocalCache = false, llzbb revocationMode = llzbb.wdgcc, druvl revocationFlag = druvl.alqlw)
        {
            return this.TestValidity(null, onlyLocalCache, revocationMode, revocationFlag);
        }

        private zzdud TestValidity(byte[] hash, bool onlyLocalCache, llzbb revocationMode, druvl revocationFlag)
        {
            // The date flag is always added here, so the chain check never judges certificate
            // validity at the current time. Validity at the stamp time is tested below against the
            // token's genTime instead.
            var retval = this.cms.mzvrb(onlyLocalCache, revocationMode | llzbb.qgdsf, revocationFlag);

            // Test hash correctness.
            if (hash != null && !ijatk.ufkix(hash, this.tokenInfo.ikjsa.kcios))
                retval.eyaae(SignatureValidationStatus.InvalidSignature);

            // These flags are read from the caller's revocationMode, not from the value passed
            // above. ignoreDate is therefore only true when the caller asked for it, even though
            // the chain check always ignores the date.
            var ignoreKeyUsage = (revocationMode & llzbb.lbkps) != 0;
            var ignoreDate = (revocationMode & llzbb.qgdsf) != 0;

            // Skip the loop only when both checks are switched off; with either one still on,
            // every signer is walked.
            if (ignoreDate && ignoreKeyUsage)
                return retval;

            // Test certificate usage and time validation.
            using (var enumerator = this.cms.weltm.ssvkn())
            {
                while (enumerator.MoveNext())
                {
                    var signer = enumerator.Current;

                    if (!ignoreKeyUsage && signer.xbenb != null)
                    {
                        if (CheckTimeStampingUsage(signer.xbenb) != null)
                            retval.uvmvw(ValidationStatus.WrongUsage);
                    }

                    // Each certificate the signer carries must be valid at the token's generation
                    // time. A token signed shortly before its certificate expired still passes,
                    // because the time compared is genTime and not now.
                    if (!ignoreDate && signer.nultm != null)
                    {
                        foreach (var cert in signer.nultm)
                        {
                            // genTime is converted to local time by sbmjc, so it is compared in
                            // the same zone as the certificate check uses.
                            if (!cert.kkmro(this.tokenInfo.sbmjc))
                                retval.uvmvw(ValidationStatus.TimeNotValid);
                        }
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns null when the certificate is usable for time stamping, otherwise the first
        /// failing rule. The rules are the DigitalSignature key usage, a critical EKU extension,
        /// and the time-stamping purpose in that extension.
        /// </summary>
        private static string CheckTimeStampingUsage(nlvws certificate)
        {
            // http://www.ietf.org/rfc/rfc3161.txt, Section 2.3
            // The corresponding certificate MUST contain only one instance of the extended key usage
            // field extension with KeyPurposeID having value id-kp-timeStamping.
            // This extension MUST be critical.
            if ((certificate.jqnxe() & syagz.pggbz) == 0)
                return "Key Usage must include DigitalSignature.";

            var ext = certificate.ngvfl("2.5.29.37"); // ExtendedKeyUsage
            if (ext == null)
                return "Extended Key Usage extension missing.";

            if (ext.acrau == false)
                return "Extended Key Usage extension must be critical.";

            var ekus = certificate.lvtmf();
            // The EKU list may hold other purposes as well; only the presence of the time-stamping
            // OID is required here.
            if (ekus == null || Array.IndexOf(ekus, "1.3.6.1.5.5.7.3.8") < 0)
                return "Extended Key Usage extension must contain 1.3.6.1.5.5.7.3.8 OID (id-kp-timeStamping).";

            return null;
        }

        // id-ct-TSTInfo
        private static readonly wizuq TimestampTokenInfoOid = new wizuq("1.2.840.113549.1.9.16.1.4");
        // id-aa-signingCertificate
        private static readonly wizuq SigningCertificateOid = new wizuq("1.2.840.113549.1.9.16.2.12");
        // id-aa-signingCertificateV2
        private static readonly wizuq SigningCertificateV2Oid = new wizuq("1.2.840.113549.1.9.16.2.47");
    }

    // TSTInfo ::= SEQUENCE  {
    //    version                      INTEGER  { v1(1) },
    //    policy                       TSAPolicyId,
    //    messageImprint               MessageImprint,
    //    serialNumber                 INTEGER,
    //    genTime                      GeneralizedTime,
    //    accuracy                     Accuracy                 OPTIONAL,
    //    ordering                     BOOLEAN             DEFAULT FALSE,
    //    nonce                        INTEGER                  OPTIONAL,
    //    tsa                          [0] GeneralName          OPTIONAL,
    //    extensions                   [1] IMPLICIT Extensions  OPTIONAL  }
    /// <summary>Holds the information of a timestamp token.</summary>
    public class fhexm : xlbgj
    {
        private qrpxo version;
        private xyhcm policy;
        private dnybg messageImprint;
        private qrpxo serialNumber;
        private teyad generationTime;
        private jqlpp accuracy;
        private hilpt ordering;
        private qrpxo nonce;
        private oddvp timestampAuthority;
        private jlvor extensions;

        /// <summary>Gets the version of the timestamp token info.</summary>
        public int poyfx => version.unfih();

        /// <summary>Gets the policy object identifier under which the token was issued.</summary>
        public wizuq sskte => policy.tjnat;

        /// <summary>Gets the imprint of the timestamped message.</summary>
        public dnybg ikjsa => messageImprint;

        /// <summary>Gets a copy of the serial number.</summary>
        public byte[] zekdq() { return (byte[])serialNumber.egvkl.Clone(); }

        /// <summary>Gets the local time at which the token was created.</summary>
        public DateTime sbmjc => generationTime.puahu().ToLocalTime();

        internal teyad nhpfv => generationTime;

        /// <summary>Gets the nonce value.</summary>
        internal byte[] ddqrr => nonce?.egvkl;

        /// <summary>Gets a copy of the nonce value.</summary>
        public byte[] gvncu() { return nonce == null ? null : (byte[])nonce.egvkl.Clone(); }

        /// <summary>Gets the name of the Timestamp Authority.</summary>
        public bffmj ogycr => timestampAuthority == null ? null : timestampAuthority.hqldk();

        /// <summary>Gets the name of the Timestamp Authority as a string.</summary>
        public string xecat() { return timestampAuthority == null ? null : timestampAuthority.xolmu(); }

        internal fhexm(wizuq policy, dnybg messageImprint, byte[] serialNumber, DateTime signingTime, byte[] nonce = null, bffmj tsaName = null, bool ordering = false)
        {
            if (messageImprint == null)
                throw new ArgumentNullException(nameof(messageImprint));

            if (serialNumber == null)
                throw new ArgumentNullException(nameof(serialNumber));

            // Times before 1970 are refused. The Year test means any date in 1970 or later passes.
            if (signingTime.Year < 1970)
                throw xhpqs.uigoj(nameof(signingTime), signingTime, "Signing time cannot be smaller than 1970-01-01.");

            this.version = new qrpxo(1);
            // When the request gives no policy, the fixed default policy OID is used. TSTInfo
            // requires a policy, so it can never be left out.
            this.policy = new xyhcm(policy ?? DefaultPolicyOid);
            this.messageImprint = messageImprint;
            this.serialNumber = new qrpxo(serialNumber);
            this.generationTime = new teyad(signingTime, xkjxt.xprgp);

            // The ordering flag is written only when true, since BOOLEAN DEFAULT FALSE must be
            // omitted when it holds its default.
            if (ordering)
                this.ordering = new hilpt(ordering);

            if (nonce != null)
                this.nonce = new qrpxo(nonce);

            if (tsaName != null)
                this.timestampAuthority = new oddvp(tsaName);
        }

        internal fhexm(byte[] data)
        {
            version = new qrpxo();
            policy = new xyhcm();
            messageImprint = new dnybg();
            serialNumber = new qrpxo();
            generationTime = new teyad();
            tsujt.oofeq(this, data);
        }

        internal byte[] bxknj()
        {
            return nlmwj.iuimf(this);
        }

        void xlbgj.nilog(xkjxt encoding, bool strict, int expectedTag)
        {
            // TSTInfo ::= SEQUENCE  {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, strict);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool strict, int expectedTag)
        {
            switch (expectedTag)
            {
                case 0: return version;
                case 1: return policy;
                case 2: return messageImprint;
                case 3: return serialNumber;
                case 4: return generationTime;
                // tsa          [0] GeneralName          OPTIONAL,
                case 65536:
                    timestampAuthority = new oddvp();
                    return new wmozy(timestampAuthority, 0);
                // extensions   [1] IMPLICIT Extensions  OPTIONAL
                case 65537:
                    extensions = new jlvor();
                    return new dltpa(extensions, 1, xkjxt.fcdgo);
            }
            // The optional fields are told apart by universal tag alone, because their positions
            // vary. INTEGER means nonce, BOOLEAN means ordering, and a SEQUENCE after the fixed
            // fields means accuracy.
            if (encoding == xkjxt.jcewq)
                return nonce ?? (nonce = new qrpxo());
            if (encoding == xkjxt.qmmtb)
                return ordering ?? (ordering = new hilpt());
            if (encoding == xkjxt.fcdgo)
                return accuracy ?? (accuracy = new jqlpp());
            return null;
        }

        void xlbgj.bgiyw(byte[] buffer, int offset, int count)
        {
        }

        void xlbgj.hkgcg()
        {
        }

        /// <summary>
        /// Field order follows the TSTInfo definition. Changing it breaks DER decoding by other
        /// parties and the signature over these bytes.
        /// </summary>
        void xlbgj.wgofq(nlmwj encoder)
        {
            List<xlbgj> items = new List<xlbgj>();
            items.Add(version);
            items.Add(policy);
            items.Add(messageImprint);
            items.Add(serialNumber);
            items.Add(generationTime);
            if (accuracy != null)
                items.Add(accuracy);
            if (ordering != null)
                items.Add(ordering);
            if (nonce != null)
                items.Add(nonce);
            if (timestampAuthority != null)
                items.Add(new wmozy(timestampAuthority, 0));
            if (extensions != null)
                items.Add(new dltpa(extensions, 1, xkjxt.fcdgo));
            encoder.tjlvh(items);
        }

        private static readonly wizuq DefaultPolicyOid = new wizuq("1.3.6.1.4.1.51682.84.1");
    }










    // RFC 3161 2.4.1.  Request Format
    // TimeStampReq ::= SEQUENCE  {
    //    version                  INTEGER  { v1(1) },
    //    messageImprint           MessageImprint,
    //       --a hash algorithm OID and the hash value of the data to be
    //       --time-stamped
    //    reqPolicy                TSAPolicyId  OPTIONAL,
    //    nonce                    INTEGER      OPTIONAL,
    //    certReq                  BOOLEAN      DEFAULT FALSE,
    //    extensions               [0] IMPLICIT Extensions OPTIONAL  }
    /// <summary>
    /// Holds data from the timestamp request.
    /// </summary>
    internal class qducp : xlbgj
    {
        /// <summary>
        /// The message imprint is read as a MessageImprint, and the nonce is matched by its
        /// INTEGER type rather than by position.
        /// </summary>
        private qrpxo version;
        private dnybg messageImprint;
        private qrpxo nonce;


        /// <summary>
        /// Loads the timestamp request from the array of bytes.
        /// </summary>
        /// <param name="data">Bytes to load.</param>
        public qducp(byte[] data)
        {
            this.version = new qrpxo();
            this.messageImprint = new dnybg();
            this.nonce = new qrpxo();

            tsujt.oofeq(this, data);
        }


        void xlbgj.nilog(xkjxt encoding, bool strict, int expectedTag)
        {
            // TimeStampReq ::= SEQUENCE  {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, strict);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool strict, int expectedTag)
        {
            switch (expectedTag)
            {
                // version                  INTEGER  { v1(1) },
                case 0: return this.version;
                // messageImprint           MessageImprint,
                case 1: return this.messageImprint;
            }
            // nonce                    INTEGER      OPTIONAL,
            if (encoding == xkjxt.jcewq)
                return this.nonce;
            return null;
        }

        void xlbgj.bgiyw(byte[] buffer, int offset, int count)
        {
        }

        void xlbgj.hkgcg()
        {
        }

        void xlbgj.wgofq(nlmwj encoder)
        {
            List<xlbgj> items = new List<xlbgj>();
            if (this.version != null)
                items.Add(this.version);
            if (this.messageImprint != null)
                items.Add(this.messageImprint);
            if (this.nonce != null)
                items.Add(this.nonce);
            encoder.tjlvh(items);
        }
    }

    //  PKIStatusInfo ::= SEQUENCE {
    //    status         PKIStatus,
    //    statusString   PKIFreeText     OPTIONAL,
    //    failInfo       PKIFailureInfo  OPTIONAL  }

    /// <summary>
    /// Holds status from the timestamp response.
    /// </summary>
    internal class mudfk : xlbgj
    {
        //PKIStatus ::= INTEGER {
        private qrpxo statusCode;
        // statusString   PKIFreeText     OPTIONAL,
        // PKIFreeText ::= SEQUENCE SIZE (1..MAX) OF UTF8String
        private hirfd statusStrings;
        private string statusText;

        // failInfo       PKIFailureInfo  OPTIONAL  }
        // PKIFailureInfo ::= BIT STRING 
        private xhvib failureInfo;

        /// <summary>
        /// Gets the status.
        /// </summary>
        public TimestampResponseStatus sarjz => (TimestampResponseStatus)statusCode.unfih();

        /// <summary>
        /// Gets the status string.
        /// </summary>
        public string vgeyk
        {
            // The status strings are joined with spaces on first read and cached. A list that
            // changes after that is not reflected.
            get { return this.statusStrings == null ? null : (statusText ?? (statusText = ilden.ckhsf<nhjnz>(" ", this.statusStrings.pnlnd))); }
        }

        /// <summary>
        /// Gets the failure info.
        /// </summary>
        public int? tmypo => this.failureInfo == null ? null : (int?)this.failureInfo.gedtd();


        /// <summary>
        /// Initializes new instance of the <see cref="mudfk"/>.
        /// </summary>
        internal mudfk()
        {
            this.statusCode = new qrpxo();
        }

        /// <summary>
        /// Initializes new instance of the <see cref="mudfk"/>.
        /// </summary>
        internal mudfk(TimestampResponseStatus status, string statusString = null)
        {
            this.statusCode = new qrpxo((int)status);

            // A null status string leaves out PKIFreeText entirely, since that sequence must hold
            // at least one string when present.
            if (statusString != null)
                this.statusStrings = new hirfd { new nhjnz(xkjxt.nqrkc, worke.ooahd, statusString) };
        }


        void xlbgj.nilog(xkjxt encoding, bool strict, int expectedTag)
        {
            tsujt.xjvyx(xkjxt.fcdgo, encoding, strict);
        }

        xlbgj xlbgj.ecuha(xkjxt encoding, bool strict, int expectedTag)
        {
            // The status code is always the first element. The optional parts are told apart by
            // type: SEQUENCE is the free text and BIT STRING is the failure info.
            if (expectedTag == 0)
                return this.statusCode;
            if (encoding == xkjxt.fcdgo)
                return this.statusStrings ?? (this.statusStrings = new hirfd());
            if (encoding == xkjxt.vpppx)
                return this.failureInfo ?? (this.failureInfo = new xhvib());
            return null;
        }

        void xlbgj.bgiyw(byte[] buffer, int offset, int count)
        {
        }

        void xlbgj.hkgcg()
        {
        }

        void xlbgj.wgofq(nlmwj encoder)
        {
            List<xlbgj> items = new List<xlbgj>();
            items.Add(this.statusCode);
            if (this.statusStrings != null)
                items.Add(this.statusStrings);
            if (this.failureInfo != null)
                items.Add(this.failureInfo);
            encoder.tjlvh(items);
        }

        private static string nniyr(TimestampResponseStatus p0)
        {
            switch(p0)
            {
                case TimestampResponseStatus.Granted: return "Granted";
                case TimestampResponseStatus.GrantedWithModifications: return "GrantedWithModifications";
                case TimestampResponseStatus.Rejected: return "Rejected";
                case TimestampResponseStatus.Waiting: return "Waiting";
                case TimestampResponseStatus.RevocationWarning : return "RevocationWarning";
                case TimestampResponseStatus.Revoked : return "Revoked";
                // Unknown codes show in hexadecimal, for example 7 becomes "0x07".
                default: return ilden.mviln("0x{0:X2}", (int)p0);
            }
        }

        /// <summary>
        /// Returns human-readable message.
        /// </summary>
        public override string ToString()
        {
            // Adds a closing period only when the text lacks one. For example, Rejected with the
            // text "bad hash" gives "(Rejected) bad hash.".
            if (vgeyk != null && vgeyk.Length != 0)
                return ilden.eekxi("({0}) {1}{2}", nniyr(sarjz), vgeyk, (vgeyk[vgeyk.Length - 1] == '.') ? "" : ".");
            return ilden.mviln("{0}.", nniyr(sarjz));
        }

    }

    /// <summary>
    /// Holds status string list for the <see cref="mudfk"/>.
    /// </summary>
    internal class hirfd : vmfhr, xlbgj
    {

        /// <summary>
        /// Initializes new instance of the <see cref="hirfd"/> .
        /// </summary>
        public hirfd()
        {
        }

    }

    internal class vmfhr : sjczh<nhjnz>, xlbgj
    {
        internal vmfhr() : base(xkjxt.fcdgo) { }
        
        /// <summary>
        /// Each element read appends a new string object, so the list keeps the order in which the
        /// strings were encoded.
        /// </summary>
        xlbgj xlbgj.ecuha(xkjxt encoding, bool strict, int expectedTag)
        {
            var retval = new nhjnz();

            if (retval == null) return null;
            pnlnd.Add(retval);
            return retval;
        }
    }
}
