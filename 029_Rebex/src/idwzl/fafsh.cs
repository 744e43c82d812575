/*
 * Implements the certificate side of a TLS 1.3 handshake. It turns a CertificateChain into dqxzw
 * entries and back, signs and verifies the CertificateVerify content, and maps certificate key and
 * signature OIDs to gxwsi schemes. Signing (tmiht) and verifying (uddtc) follow the same path:
 * hwytv lists the schemes the key allows, a role-selected context block is joined with the
 * transcript hash, and the three Get* helpers turn the chosen scheme into SignatureParameters.
 * Most public methods first call zehvv, which stops work once Dispose has run. The hooks phgac,
 * cxzgn, cvrkz and ijblz only throw here and need a subclass override.
 */
namespace idwzl {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex.Net;
    using Rebex.Net.Tls13;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;

    internal class fafsh : wifdw, enyib, IDisposable {
        private const string NoSignatureMessage = "No signature specified.";
        private const string NoTranscriptHashMessage = "No transcript hash specified.";
        private const string NoPrivateKeyMessage = "The certificate has no associated private key.";
        private const string UnknownKeyAlgorithmMessage = "The certificate has unknown key algorithm.";
        private const string CannotParseChainMessage = "Cannot parse specified certificate chain.";
        private const string SpecificImplementationRequiredMessage = "Specific implementation required.";
        private const string NoCommonAlgorithmMessage = "Server and client have no common signature algorithm for CertificateVerify.";

        /// <summary>
        /// Set only by Dispose; read by Dispose and by zehvv.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Builds the fvknb message from the request context and the entries produced by kipzg. For
        /// role xpfjl the context must satisfy ffiau or an ArgumentException is thrown, while mjawx
        /// accepts any context. Any other role throws ArgumentOutOfRangeException before kipzg
        /// runs.
        /// </summary>
        public virtual fvknb cjbml(CertificateChain chain, qkquo chainMode, bhxnk role, supgy<byte> certificateRequestContext) {
            zehvv();
            switch (role) {
            case bhxnk.xpfjl:
                if (!certificateRequestContext.ffiau) {
                    throw new ArgumentException("certificateRequestContext");
                }
                supgy<dqxzw> entries = kipzg(chain, chainMode);
                return new fvknb(certificateRequestContext, (supgy<dqxzw>)entries.zkfqw());
            case bhxnk.mjawx:
                entries = kipzg(chain, chainMode);
                return new fvknb(certificateRequestContext, (supgy<dqxzw>)entries.zkfqw());
            default:
                throw new ArgumentOutOfRangeException("role");
            }
        }

        /// <summary>
        /// Converts the first N certificates of the chain into entries with CreateCertificateEntry,
        /// starting at index 0 and keeping chain order, where chainMode decides N. A null chain, or
        /// a chain without a leaf certificate, is rejected before counting.
        /// </summary>
        public virtual supgy<dqxzw> kipzg(CertificateChain chain, qkquo chainMode) {
            zehvv();
            if (chain == null) {
                throw new ArgumentNullException("chain");
            }
            if (chain.LeafCertificate == null) {
                throw new Tls13SemanticException("Chain doesn't contain Leaf certificate.");
            }
            int entries;
            switch (chainMode) {
            case qkquo.snzht:
                // Omits the last certificate in index order when a root is present, but never goes
                // below one. A 3-certificate chain with a root gives 2 entries, a lone root gives
                // Math.Max(1, 0) = 1, and 3 certificates without a root give 3.
                entries = chain.RootCertificate == null ? chain.Count : Math.Max(1, chain.Count - 1);
                break;
            case qkquo.ryqyo:
                // Only chain[0] is sent.
                entries = 1;
                break;
            case qkquo.rlpfq:
                entries = chain.Count;
                break;
            // Sends the whole chain like rlpfq, but fails when no root is present.
            case qkquo.ymrbp:
                if (chain.RootCertificate == null) {
                    throw new Tls13SemanticException("Chain doesn't contain Root certificate.");
                }
                entries = chain.Count;
                break;
            default:
                throw new ArgumentOutOfRangeException("chainMode");
            }
            var entryList = new dqxzw[entries];
            var el = zuerf.xtkvv<dqxzw>((supgy<dqxzw>)entryList);
            // Each index from 0 to entries-1 becomes one entry, so the chain's own order is kept.
            for (int i = 0; i < entries; i++) {
                dqxzw entry = CreateCertificateEntry(chain[i]);
                el.crjud(entry);
            }
            return (supgy<dqxzw>)entryList;
        }

        /// <summary>
        /// Default conversion sends the whole chain with no root requirement; nsusn overrides it to
        /// use a configured mode.
        /// </summary>
        public virtual supgy<dqxzw> uqdlj(CertificateChain chain) { // throws Tls13Exception
            return kipzg(chain, qkquo.rlpfq);
        }

        /// <summary>
        /// Signs the context-plus-hash message with the certificate's private key and returns the
        /// signature with the chosen scheme. Checks run in order: null certificate, empty
        /// transcript hash, missing private key, then scheme negotiation.
        /// </summary>
        public virtual aegsv tmiht(Certificate cert, IEnumerable<gxwsi> algorithms, supgy<byte> transcriptHash, bhxnk role) { // throws Tls13Exception
            zehvv();
            if (cert == null) {
                throw new ArgumentNullException("cert");
            }
            if (transcriptHash.ffiau) {
                throw new Tls13SemanticException(NoTranscriptHashMessage);
            }
            if (!cert.HasPrivateKey()) {
                throw new Tls13SemanticException(NoPrivateKeyMessage);
            }
            // hwytv with true throws for unknown key algorithms and RSASSA-PSS keys. Intersect
            // keeps the certificate's order, so an RSA key offered glbdd and hchsk signs with
            // hchsk because it comes first in RsaKeyAlgorithms. An empty intersection makes
            // FirstOrDefault return default(gxwsi), which is rejected.
            gxwsi algorithm = hwytv(cert, true).Intersect(algorithms).FirstOrDefault();
            if (algorithm == default(gxwsi)) {
                throw new Tls13SemanticException(NoCommonAlgorithmMessage);
            }
            byte[] context;
            // Signing as mjawx uses ClientContext and as xpfjl uses ServerContext. uddtc reverses
            // this mapping, so a signature made here under one role verifies there under the
            // other.
            switch (role) {
            case bhxnk.mjawx:
                context = ClientContext;
                break;
            case bhxnk.xpfjl:
                context = ServerContext;
                break;
            default:
                throw new ArgumentOutOfRangeException("role");
            }
            // The message is the whole context block followed directly by gecka bytes of the
            // transcript hash, copied from ayntb starting at mlwpx.
            var message = new byte[context.Length + transcriptHash.gecka];
            Buffer.BlockCopy(context, 0, message, 0, context.Length);
            Buffer.BlockCopy(transcriptHash.ayntb, transcriptHash.mlwpx, message, context.Length, transcriptHash.gecka);
            // Format, hash and padding all derive from the one chosen scheme; for hchsk they are
            // Pkcs, SHA256 and Pss.
            var parameters = new SignatureParameters();
            parameters.Format = GetSignatureFormat(algorithm);
            parameters.HashAlgorithm = GetHashAlgorithm(algorithm);
            parameters.PaddingScheme = GetPaddingScheme(algorithm);
            byte[] signature = cert.SignMessage(message, parameters);
            return new aegsv((supgy<byte>)signature, algorithm);
        }

        /// <summary>
        /// Parses received entries back into a CertificateChain in received order. An empty entry
        /// list yields oacfq rather than an empty chain.
        /// </summary>
        public virtual kfstl<CertificateChain> aoqwf(supgy<dqxzw> entries) {
            zehvv();
            if (entries.ffiau) {
                return kfstl<CertificateChain>.oacfq;
            }
            var chain = new CertificateChain();
            supgy<dqxzw>.pxuxx enumerator = entries.wxdve();
            try {
                while (enumerator.MoveNext()) {
                    dqxzw entry = enumerator.Current;
                    switch (entry.glcth) {
                    case cuqag.ifgih:
                        try {
                            byte[] data = entry.zxwac.xysmw();
                            var cert = new Certificate(data);
                            chain.Add(cert);
                        } catch (CertificateException) {
                            return kfstl<CertificateChain>.oacfq;
                        } catch (Exception ex) {
                            throw new Tls13SyntaxException(CannotParseChainMessage, ex);
                        }
                        break;
                    case cuqag.fgmjj:
                        // Raw public key entries end the handshake with a fatal ztdjh alert.
                        throw Err("Raw public key format is not supported.", fjxam.ztdjh);
                    default:
                        throw new ArgumentOutOfRangeException("CertificateEntry.Type");
                    }
                }
            } finally {
                // Runs on every exit, including the early return and the throws inside the loop.
                enumerator.Dispose();
            }
            return (kfstl<CertificateChain>)chain;
        }

        /// <summary>
        /// Verifies a peer's signature over the same context-plus-hash layout that tmiht signs.
        /// Unlike tmiht, it returns false instead of throwing when the key cannot use the
        /// algorithm, because hwytv is called with throwIfUnsupported false.
        /// </summary>
        public virtual bool uddtc(Certificate cert, supgy<byte> signature, gxwsi algorithm, supgy<byte> transcriptHash, bhxnk role) {
            zehvv();
            if (cert == null) {
                throw new ArgumentNullException("cert");
            }
            if (signature.ffiau) {
                throw new Tls13SemanticException(NoSignatureMessage);
            }
            if (transcriptHash.ffiau) {
                throw new Tls13SemanticException(NoTranscriptHashMessage);
            }
            if (!hwytv(cert, false).Any(a => a == algorithm)) {
                return false;
            }
            byte[] context;
            // Reverse of tmiht: mjawx verifies with ServerContext, xpfjl with ClientContext.
            switch (role) {
            case bhxnk.mjawx:
                context = ServerContext;
                break;
            case bhxnk.xpfjl:
                context = ClientContext;
                break;
            default:
                throw new ArgumentOutOfRangeException("role");
            }
            var message = new byte[context.Length + transcriptHash.gecka];
            Buffer.BlockCopy(context, 0, message, 0, context.Length);
            Buffer.BlockCopy(transcriptHash.ayntb, transcriptHash.mlwpx, message, context.Length, transcriptHash.gecka);
            var parameters = new SignatureParameters();
            parameters.Format = GetSignatureFormat(algorithm);
            parameters.HashAlgorithm = GetHashAlgorithm(algorithm);
            parameters.PaddingScheme = GetPaddingScheme(algorithm);
            // Exceptions from VerifyMessage or the Get* helpers are not caught here; only the
            // key/algorithm mismatch above becomes false.
            return cert.VerifyMessage(message, signature.xysmw(), parameters);
        }

        /// <summary>
        /// Base hooks phgac, cxzgn, cvrkz and ijblz check disposal and then always throw
        /// InvalidOperationException; a subclass such as nsusn supplies them.
        /// </summary>
        public virtual kfstl<CertificateChain> phgac(supgy<DistinguishedName> issuers) {
            zehvv();
            throw new InvalidOperationException(SpecificImplementationRequiredMessage);
        }

        public virtual kfstl<CertificateChain> cxzgn(supgy<CertificateChain> chains, supgy<gxwsi> keyAlgorithms, supgy<gxwsi> signatureAlgorithms) {
            zehvv();
            throw new InvalidOperationException(SpecificImplementationRequiredMessage);
        }

        public virtual TlsCertificateAcceptance cvrkz(CertificateChain chain, ivycu serverName) {
            zehvv();
            throw new InvalidOperationException(SpecificImplementationRequiredMessage);
        }

        public virtual supgy<DistinguishedName> ijblz(ivycu serverName) {
            zehvv();
            throw new InvalidOperationException(SpecificImplementationRequiredMessage);
        }

        /// <summary>
        /// Tests membership in the fixed SupportedAlgorithms list, independent of any certificate.
        /// </summary>
        public virtual bool fdnzm(gxwsi algorithm) {
            return SupportedAlgorithms.Any(a => a == algorithm);
        }

        /// <summary>
        /// Checks the leaf certificate's key only. hwytv is called with true, so an unknown or
        /// RSASSA-PSS leaf key throws instead of returning false. This method does not call zehvv.
        /// </summary>
        public virtual bool vyfll(CertificateChain chain, gxwsi algorithm) {
            return hwytv(chain.LeafCertificate, true).Any(a => a == algorithm);
        }

        /// <summary>
        /// Repeated calls do nothing. pysqf(true) runs first and disposed is set only afterwards,
        /// so if pysqf throws the object stays undisposed and a later call runs pysqf again.
        /// </summary>
        public void Dispose() {
            if (disposed) {
                return;
            }
            pysqf(true);
            disposed = true;
        }

        /// <summary>
        /// Override point for subclass cleanup; the base releases nothing.
        /// </summary>
        protected virtual void pysqf(bool disposing) {
        }

        /// <summary>
        /// After Dispose, hands the runtime type to hlyon.mtauv instead of letting the operation
        /// continue.
        /// </summary>
        protected void zehvv() {
            if (disposed) {
                hlyon.mtauv(GetType());
            }
        }

        /// <summary>
        /// Fourteen schemes: each member of the per-key arrays below, plus yiqzr, for which all
        /// three Get* helpers throw a not-implemented error.
        /// </summary>
        private static readonly gxwsi[] SupportedAlgorithms = new gxwsi[]{
			gxwsi.lzzhz, gxwsi.xwjvp, gxwsi.yzcgf,
			gxwsi.ehbvu, gxwsi.yjsxe, gxwsi.albzj,
			gxwsi.hchsk, gxwsi.glbdd, gxwsi.wfhtf,
			gxwsi.zmqxc, gxwsi.ybdho, gxwsi.jmztw,
			gxwsi.jhyhf, gxwsi.yiqzr,
		};
		private static readonly gxwsi[] RsaKeyAlgorithms = new gxwsi[]{gxwsi.hchsk, gxwsi.glbdd, gxwsi.wfhtf};
		private static readonly gxwsi[] RsaPssKeyAlgorithms = new gxwsi[]{gxwsi.zmqxc, gxwsi.ybdho, gxwsi.jmztw};
		private static readonly gxwsi[] EcdsaP256Algorithms = new gxwsi[]{gxwsi.lzzhz};
		private static readonly gxwsi[] EcdsaP384Algorithms = new gxwsi[]{gxwsi.xwjvp};
		private static readonly gxwsi[] EcdsaP521Algorithms = new gxwsi[]{gxwsi.yzcgf};
		private static readonly gxwsi[] EcdsaBrainpoolP256Algorithms = new gxwsi[]{gxwsi.ehbvu};
		private static readonly gxwsi[] EcdsaBrainpoolP384Algorithms = new gxwsi[]{gxwsi.yjsxe};
		private static readonly gxwsi[] EcdsaBrainpoolP512Algorithms = new gxwsi[]{gxwsi.albzj};
		private static readonly gxwsi[] Ed25519Algorithms = new gxwsi[]{gxwsi.jhyhf};
		/// <summary>
		/// One-element array holding default(gxwsi) that hwytv returns for keys it cannot map. The
		/// result is therefore never null, and intersecting it with a scheme list is empty unless
		/// that list contains the default value.
		/// </summary>
		public static readonly gxwsi[] qisph = new gxwsi[1];

		/// <summary>
		/// Server Certificate Verify
		/// </summary>
		private static readonly byte[] ServerContext = {
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x54, 0x4C, 0x53, 0x20, 0x31, 0x2E, 0x33, 0x2C, 0x20, 0x73, 0x65, 0x72,
            0x76, 0x65, 0x72, 0x20, 0x43, 0x65, 0x72, 0x74, 0x69, 0x66, 0x69, 0x63, 0x61, 0x74,
            0x65, 0x56, 0x65, 0x72, 0x69, 0x66, 0x79, 0x00 };

		/// <summary>
		/// Client Certificate Verify
		/// </summary>
		private static readonly byte[] ClientContext = {
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20,
            0x54, 0x4C, 0x53, 0x20, 0x31, 0x2E, 0x33, 0x2C, 0x20, 0x63, 0x6C, 0x69,
            0x65, 0x6E, 0x74, 0x20, 0x43, 0x65, 0x72, 0x74, 0x69, 0x66, 0x69, 0x63, 0x61, 0x74,
            0x65, 0x56, 0x65, 0x72, 0x69, 0x66, 0x79, 0x00 };

		/// <summary>
		/// Pkcs for every listed scheme except jhyhf, which is Raw. yiqzr raises a fatal kbeot
		/// handshake error, and any unlisted value throws ArgumentOutOfRangeException.
		/// </summary>
		private static SignatureFormat GetSignatureFormat(gxwsi algorithm) {
            switch (algorithm) {
            case gxwsi.noeeo:
            case gxwsi.fylta:
            case gxwsi.aekxf:
            case gxwsi.lzzhz:
            case gxwsi.ydihz:
            case gxwsi.xwjvp:
            case gxwsi.jdhuq:
            case gxwsi.yzcgf:
            case gxwsi.hchsk:
            case gxwsi.glbdd:
            case gxwsi.wfhtf:
            case gxwsi.zmqxc:
            case gxwsi.ybdho:
            case gxwsi.jmztw:
            case gxwsi.ehbvu:
            case gxwsi.yjsxe:
            case gxwsi.albzj:
                return SignatureFormat.Pkcs;
            case gxwsi.jhyhf:
                return SignatureFormat.Raw;
            case gxwsi.yiqzr:
                throw NotImplemented("ED448 algorithm is not supported.");
        }
        throw new ArgumentOutOfRangeException("algorithm");
    }

    /// <summary>
    /// Pss for noeeo, aekxf, ydihz, jdhuq and all six schemes in RsaKeyAlgorithms and
    /// RsaPssKeyAlgorithms. Default for the curve-based schemes, fylta and jhyhf.
    /// </summary>
    private static SignaturePaddingScheme GetPaddingScheme(gxwsi algorithm) {
        switch (algorithm) {
        case gxwsi.noeeo:
        case gxwsi.aekxf:
        case gxwsi.ydihz:
        case gxwsi.jdhuq:
        case gxwsi.hchsk:
        case gxwsi.glbdd:
        case gxwsi.wfhtf:
        case gxwsi.zmqxc:
        case gxwsi.ybdho:
        case gxwsi.jmztw:
            return SignaturePaddingScheme.Pss;
        case gxwsi.fylta:
        case gxwsi.lzzhz:
        case gxwsi.xwjvp:
        case gxwsi.yzcgf:
        case gxwsi.jhyhf:
        case gxwsi.ehbvu:
        case gxwsi.yjsxe:
        case gxwsi.albzj:
            return SignaturePaddingScheme.Default;
        case gxwsi.yiqzr:
            throw NotImplemented("ED448 algorithm is not supported.");
        }
        throw new ArgumentOutOfRangeException("algorithm");
    }

    /// <summary>
    /// The hash follows the scheme's size: for example glbdd gives SHA384, noeeo and fylta give
    /// SHA1, and jhyhf gets SHA512 through its own case.
    /// </summary>
    private static HashingAlgorithmId GetHashAlgorithm(gxwsi algorithm) {
        switch (algorithm) {
        case gxwsi.noeeo:
        case gxwsi.fylta:
            return HashingAlgorithmId.SHA1;
        case gxwsi.aekxf:
        case gxwsi.lzzhz:
        case gxwsi.hchsk:
        case gxwsi.zmqxc:
        case gxwsi.ehbvu:
            return HashingAlgorithmId.SHA256;
        case gxwsi.ydihz:
        case gxwsi.xwjvp:
        case gxwsi.glbdd:
        case gxwsi.ybdho:
        case gxwsi.yjsxe:
            return HashingAlgorithmId.SHA384;
        case gxwsi.jdhuq:
        case gxwsi.yzcgf:
        case gxwsi.wfhtf:
        case gxwsi.jmztw:
        case gxwsi.albzj:
            return HashingAlgorithmId.SHA512;
        case gxwsi.jhyhf:
            return HashingAlgorithmId.SHA512;
        case gxwsi.yiqzr:
            throw NotImplemented("ED448 algorithm is not supported.");
        }
        throw new ArgumentOutOfRangeException("algorithm");
    }

    /// <summary>
    /// Wraps the certificate's raw encoded bytes in an entry of type ifgih, the only type aoqwf
    /// parses back into a Certificate.
    /// </summary>
    private static dqxzw CreateCertificateEntry(Certificate cert) {
        var data = cert.GetRawCertData();
        return new dqxzw(cuqag.ifgih, supgy<byte>.jyiin, (supgy<byte>)data, urmsg.lfryk);
    }

    /// <summary>
    /// Unsupported cases are reported as fatal handshake errors with description kbeot.
    /// </summary>
    private static Tls13HandshakeException NotImplemented(string message) {
        return Err(message, fjxam.kbeot);
    }

    /// <summary>
    /// Each handshake error built here carries a Fatal-level hmyfa with the given description.
    /// </summary>
    private static Tls13HandshakeException Err(string message, fjxam description) {
        return new Tls13HandshakeException(message, (kfstl<hmyfa>)new hmyfa(whvgh.Fatal, description));
    }

    private static string GetKeyAlgorithmOid(Certificate cert) {
        return cert.jdnav().Oid.Value;
    }

    private static string GetKeyCurve(Certificate cert) {
        // Passes the key info from jdnav to nvmaz.yvsgi; hwytv and biyco compare the result with
        // curve OID strings.
        return nvmaz.yvsgi(cert.jdnav());
    }

    private static string GetSignatureAlgorithmOid(Certificate cert) {
        return cert.svtru().Oid.Value;
    }

    private static string GetSignatureCurve(Certificate cert) {
        // biyco treats a null result as "no curve in the signature" and falls back to the issuer's
        // key curve.
        return nvmaz.yvsgi(cert.svtru());
    }

    /// <summary>
    /// Maps the key algorithm OID, plus the curve OID for elliptic-curve keys, to the schemes that
    /// key can sign with. An unrecognized curve always returns qisph. RSASSA-PSS keys and unknown
    /// algorithms throw a fatal kbeot error when throwIfUnsupported is true, and return qisph
    /// otherwise.
    /// </summary>
    protected static gxwsi[] hwytv(Certificate cert, bool throwIfUnsupported) {
        switch (GetKeyAlgorithmOid(cert)) {
        case "1.2.840.10045.2.1": // id-ecPublicKey - SEC1: Elliptic Curve Cryptography
			switch (GetKeyCurve(cert)) {
			case "1.2.840.10045.3.1.7":
				return EcdsaP256Algorithms;
			case "1.3.132.0.34":
				return EcdsaP384Algorithms;
			case "1.3.132.0.35":
				return EcdsaP521Algorithms;
			case "1.3.36.3.3.2.8.1.1.7":
				return EcdsaBrainpoolP256Algorithms;
			case "1.3.36.3.3.2.8.1.1.11":
				return EcdsaBrainpoolP384Algorithms;
			case "1.3.36.3.3.2.8.1.1.13":
				return EcdsaBrainpoolP512Algorithms;
			default:
				return qisph;
			}
		case "1.2.840.113549.1.1.1": // rsaEncryption - PKCS #1: RSA Cryptography
			// An rsaEncryption key is offered the three RsaKeyAlgorithms schemes, all of which map
			// to Pss padding.
			return RsaKeyAlgorithms;
		case "1.2.840.113549.1.1.10": //	rsassa-pss
			if (throwIfUnsupported) {
				throw NotImplemented("Certificate has RSASSA-PSS key, which is not supported yet.");
			}
			return qisph;
		case "1.3.101.112":
			return Ed25519Algorithms;
        }

        if (throwIfUnsupported) {
            throw NotImplemented(UnknownKeyAlgorithmMessage);
        }
        return qisph;
    }

    /// <summary>
    /// Identifies the scheme used to sign chain[index] from its signature algorithm OID and returns
    /// tchxi when it cannot. The issuer is the certificate itself when gwuad is set, otherwise the
    /// next chain entry, or null for the last one; only the RSASSA-PSS and curve branches use it.
    /// </summary>
    public static gxwsi biyco(CertificateChain chain, int index) {
        Certificate cert = chain[index];
        // Example: in a 3-certificate chain at index 2 without gwuad, index + 1 = 3 is not below
        // Count, so issuer is null.
        Certificate issuer = cert.gwuad ? cert : (index + 1 < chain.Count ? chain[index + 1] : null);
        switch (GetSignatureAlgorithmOid(cert)) {
        default:
            return gxwsi.tchxi;
        case "1.3.101.112":
            return gxwsi.jhyhf;
        case "1.2.840.10045.4.1":
            return gxwsi.fylta;
        case "1.2.840.10045.4.3.2": // ecdsa-with-SHA256
		case "1.2.840.10045.4.3.3": // ecdsa-with-SHA384
		case "1.2.840.10045.4.3.4": // ecdsa-with-SHA512
			// These OIDs leave the switch because the scheme is chosen by curve alone. For
			// example, ecdsa-with-SHA512 over the lzzhz curve still returns lzzhz.
			break;
		case "1.2.840.113549.1.1.5": // sha1RSA
			return gxwsi.noeeo;
		case "1.2.840.113549.1.1.11": // sha256RSA
			return gxwsi.aekxf;
		case "1.2.840.113549.1.1.12": // sha384RSA
			return gxwsi.ydihz;
		case "1.2.840.113549.1.1.13": // sha512RSA
			return gxwsi.jdhuq;
		case "1.2.840.113549.1.1.10": // RSASSA-PSS
			// When the issuer's own key is RSASSA-PSS, the result comes from RsaPssKeyAlgorithms;
			// otherwise it comes from RsaKeyAlgorithms, chosen by the signature hash. Example: a
			// SHA384 PSS signature from an rsaEncryption issuer gives glbdd.
			if (issuer != null && GetKeyAlgorithmOid(issuer) == "1.2.840.113549.1.1.10") {
				switch (cert.GetSignatureHashAlgorithm()) {
				case SignatureHashAlgorithm.SHA256:
					return gxwsi.zmqxc;
				case SignatureHashAlgorithm.SHA384:
					return gxwsi.ybdho;
				case SignatureHashAlgorithm.SHA512:
					return gxwsi.jmztw;
				default:
					return gxwsi.tchxi;
				}
			}
			switch (cert.GetSignatureHashAlgorithm()) {
			case SignatureHashAlgorithm.SHA256:
				return gxwsi.hchsk;
			case SignatureHashAlgorithm.SHA384:
				return gxwsi.glbdd;
			case SignatureHashAlgorithm.SHA512:
				return gxwsi.wfhtf;
            default:
                return gxwsi.tchxi;
            }
        }

        // A curve read from the signature itself takes precedence, and an unknown curve yields
        // tchxi without looking at the issuer.
        string curve = GetSignatureCurve(cert);
        if (curve != null) {
            switch (curve) {
            case "1.2.840.10045.3.1.7":
                return gxwsi.lzzhz;
            case "1.3.132.0.34":
                return gxwsi.xwjvp;
            case "1.3.132.0.35":
                return gxwsi.yzcgf;
            case "1.3.36.3.3.2.8.1.1.7":
                return gxwsi.ehbvu;
            case "1.3.36.3.3.2.8.1.1.11":
                return gxwsi.yjsxe;
            case "1.3.36.3.3.2.8.1.1.13":
                return gxwsi.albzj;
            default:
                return gxwsi.tchxi;
            }
        }
        // With no signature curve, the issuer's key curve decides; with no issuer or an unmatched
        // curve the result is tchxi.
        if (issuer != null) {
            switch (GetKeyCurve(issuer)) {
            case "1.2.840.10045.3.1.7":
                return gxwsi.lzzhz;
            case "1.3.132.0.34":
                return gxwsi.xwjvp;
            case "1.3.132.0.35":
                return gxwsi.yzcgf;
            case "1.3.36.3.3.2.8.1.1.7":
                return gxwsi.ehbvu;
            case "1.3.36.3.3.2.8.1.1.11":
                return gxwsi.yjsxe;
            case "1.3.36.3.3.2.8.1.1.13":
                return gxwsi.albzj;
            }
        }
        return gxwsi.tchxi;
    }

        /// <summary>
        /// True only for noeeo and fylta, the two schemes that GetHashAlgorithm maps to SHA1.
        /// </summary>
        protected static bool nbnzm(gxwsi algorithm) {
            switch (algorithm) {
            case gxwsi.noeeo:
            case gxwsi.fylta:
                return true;
            default:
                return false;
        }
    }
}
}
