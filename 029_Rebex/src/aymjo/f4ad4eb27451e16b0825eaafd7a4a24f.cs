/*
 * Builds, signs, verifies and parses the certificate data of a TLS 1.3 handshake. The liulo class
 * turns a certificate chain into certificate entries and turns received entries back into a chain.
 * It signs the transcript hash, prefixed by a role-specific context block, with the certificate's
 * private key; the verifying side checks that signature against the opposite block. Static tables
 * map a certificate's key algorithm to its allowed signature schemes and map each scheme to a
 * signature format, hash and padding. The two structs pair a byte buffer with a descriptor whose
 * length it must match, and saddx holds two optional chains.
 */
namespace aymjo {
    internal class liulo : iogkt, cqplb, System.IDisposable {
        private const string NoSignatureMessage = "No signature specified.";
        private const string NoTranscriptHashMessage = "No transcript hash specified.";
        private const string NoPrivateKeyMessage = "The certificate has no associated private key.";
        private const string UnknownKeyAlgorithmMessage = "The certificate has unknown key algorithm.";
        private const string CannotParseChainMessage = "Cannot parse specified certificate chain.";
        private const string ImplementationRequiredMessage = "Specific implementation required.";
        private const string NoCommonAlgorithmMessage =
            "Server and client have no common signature algorithm for CertificateVerify.";
        /// <summary>
        /// Set once by Dispose. pyysl checks it at the start of most public operations; mfirl and
        /// gspsj do not check it.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// Answer set for mfirl, filled by the static constructor together with the other tables.
        /// </summary>
        private static readonly hrpzp[] SupportedSchemes;
        /// <summary>
        /// Per-key-type scheme lists returned by lpcbf. Their order is the local preference,
        /// because vnuhh takes the first match of Enumerable.Intersect, which keeps the order of
        /// its first sequence.
        /// </summary>
        private static readonly hrpzp[] RsaKeySchemes;
        private static readonly hrpzp[] RsaPssKeySchemes;
        private static readonly hrpzp[] EcdsaKeySchemes;
        private static readonly hrpzp[] EdDsaKeySchemes;
        /// <summary>
        /// One-element array of the default scheme value. lpcbf returns it instead of a real list
        /// when the key type is not handled and throwing is off.
        /// </summary>
        public static readonly hrpzp[] qjnet = { default(hrpzp) };
        /// <summary>
        /// Context prefixes put in front of the transcript hash. vnuhh signs with ClientContext for
        /// role zikyd, while uqwaz verifies with ServerContext for that role, so each side checks
        /// the peer's prefix.
        /// </summary>
        private static readonly byte[] ServerContext;
        private static readonly byte[] ClientContext;

        /// <exception cref="aymjo.cffcx"/>
        public virtual wrbgn udbft(
            Rebex.Security.Certificates.CertificateChain chain, kxkfp chainMode, klafq role,
            lpinh<byte> certificateRequestContext) {
            // pyysl hands off to zxdjq.gyeth once the object is disposed.
            pyysl();
            // Role zikyd accepts any request context. Role kklkb requires a context with swjme
            // set, the same flag that marks a missing transcript hash in vnuhh, and throws
            // otherwise. Any other role is out of range.
            if (role != klafq.zikyd)
                if (role == klafq.kklkb) {
                    if (!certificateRequestContext.swjme)
                        throw new System.ArgumentException(
                            "certificateRequestContext");
                } else
                    throw new System.ArgumentOutOfRangeException("role");
            // The chain-to-entries work and its validation are shared with qxkte; the result is
            // converted with caaet for the wrbgn constructor.
            lpinh<qfuoa> entries = qxkte(chain, chainMode);
            return new wrbgn(certificateRequestContext, entries.caaet());
        }

        /// <exception cref="aymjo.cffcx"/>
        public virtual lpinh<qfuoa> qxkte(
            Rebex.Security.Certificates.CertificateChain chain, kxkfp chainMode) {
            pyysl();
            if (chain == null)
                throw new System.ArgumentNullException("chain");
            // Every mode below needs a leaf, because chain[0] is always written.
            if (chain.LeafCertificate == null)
                throw new cffcx("Chain doesn't contain Leaf certificate.");
            int count;
            // Decides how many chain members, counted from index 0, are sent. In mode mukyu a
            // chain of 3 that has a root gives 2, and a chain of 1 that is its own root still
            // gives 1 because of Math.Max. In mode cpilh only the leaf is sent. Mode rbntt sends
            // all members, and mode zvchd also sends all but demands a root.
            switch (chainMode) {
            case kxkfp.mukyu:
                count =
                    ((chain.RootCertificate == null)
                         ? chain.Count
                         : System.Math.Max(1, chain.Count - 1));
                break;
            case kxkfp.cpilh:
                count = 1;
                break;
            case kxkfp.rbntt:
                count = chain.Count;
                break;
            case kxkfp.zvchd:
                if (chain.RootCertificate == null)
                    throw new cffcx("Chain doesn't contain Root certificate.");
                count = chain.Count;
                break;
            default:
                throw new System.ArgumentOutOfRangeException("chainMode");
            }
            // The writer fills this same array, which is then returned through its implicit
            // conversion. Entries keep the chain's index order.
            var entries = new qfuoa[count];
            var writer = jvqyi.msfnm<qfuoa>(entries);
            for (int i = 0; i < count; ++i)
                writer.ivkdz(CreateCertificateEntry(chain[i]));
            return entries;
        }

        /// <exception cref="aymjo.cffcx"/>
        public virtual lpinh<qfuoa> modtg(Rebex.Security.Certificates.CertificateChain chain) {
            // Shortcut that sends the whole chain in mode rbntt.
            return qxkte(chain, kxkfp.rbntt);
        }

        /// <exception cref="aymjo.cffcx"/>
        public virtual vwzle vnuhh(
            Rebex.Security.Certificates.Certificate cert, System.Collections.Generic.IEnumerable<hrpzp> peerSchemes,
            lpinh<byte> transcriptHash, klafq role) {
            pyysl();
            if (cert == null)
                throw new System.ArgumentNullException("cert");
            if (transcriptHash.swjme)
                throw new cffcx(NoTranscriptHashMessage);
            if (!cert.HasPrivateKey())
                throw new cffcx(NoPrivateKeyMessage);
            // lpcbf is called with throwing on, so an unhandled key type fails before matching.
            // Example: an RSA key lists quhfz, shgzt, nzzbg and the peer offers nzzbg, shgzt; the
            // intersection is shgzt, nzzbg, so shgzt is chosen.
            hrpzp scheme =
                System.Linq.Enumerable.FirstOrDefault(
                    System.Linq.Enumerable.Intersect(lpcbf(cert, true), peerSchemes));
            // FirstOrDefault on an empty intersection yields the default value, which means there
            // is no common scheme.
            if (scheme == default(hrpzp))
                throw new cffcx(NoCommonAlgorithmMessage);
            byte[] context;
            switch (role) {
            case klafq.zikyd:
                context = ClientContext;
                break;
            case klafq.kklkb:
                context = ServerContext;
                break;
            default:
                throw new System.ArgumentOutOfRangeException("role");
            }
            // The signed message is the context followed by the hash bytes. For a 48-byte hash its
            // length is context.Length + 48.
            var message = new byte[context.Length + transcriptHash.tcgck];
            System.Buffer.BlockCopy(context, 0, message, 0, context.Length);
            // Copies only the viewed slice: tcgck bytes from the underlying array zxizf, starting
            // at offset aytxm.
            System.Buffer.BlockCopy(transcriptHash.zxizf, transcriptHash.aytxm, message, context.Length,
                                    transcriptHash.tcgck);
            // All three helpers throw for a scheme they do not map, so this line also rejects such
            // schemes before signing.
            var parameters = new Rebex.Security.Cryptography.SignatureParameters
                    {
                        Format = GetSignatureFormat(scheme), HashAlgorithm = GetHashAlgorithm(scheme),
                        PaddingScheme = GetPaddingScheme(scheme)
                    };
            var signature = cert.SignMessage(message, parameters);
            // The chosen scheme is returned with the signature so the caller can announce which
            // scheme was used.
            return new vwzle(signature, scheme);
        }

        /// <summary>
        /// Rebuilds a certificate chain from received entries, keeping their order. It returns
        /// easth for an empty list or a certificate the library rejects.
        /// </summary>
        public virtual ttjij<Rebex.Security.Certificates.CertificateChain> ktdhc(
            lpinh<qfuoa> entries) {
            pyysl();
            if (entries.swjme)
                return ttjij<Rebex.Security.Certificates.CertificateChain>.easth;
            var chain = new Rebex.Security.Certificates.CertificateChain();
            using (lpinh<qfuoa>.ffcgb enumerator = entries.jvzzb()) {
                while (enumerator.MoveNext()) {
                    qfuoa entry = enumerator.Current;
                    txolg type = entry.kxezt;
                    // Only type olctu, the type CreateCertificateEntry writes, is decoded. Type
                    // rixws raises an UnsupportedCertificate alert, and any other type is out of
                    // range.
                    if (type != txolg.olctu) {
                        if (type == txolg.rixws)
                            throw CreateAlertException("Raw public key format is not supported.",
                                                       Rebex.Net.Tls13.AlertProtocol.
                                                           AlertDescription.UnsupportedCertificate);
                        throw new System.ArgumentOutOfRangeException(
                            "CertificateEntry.Type");
                    }
                    // A CertificateException drops the whole partly built chain and returns easth.
                    // Any other failure is wrapped in drpja with the parse message.
                    try {
                        Rebex.Security.Certificates.Certificate certificate =
                            new Rebex.Security.Certificates.Certificate(entry.nqarv.cokdh());
                        chain.Add(certificate);
                    } catch (Rebex.Security.Certificates.CertificateException) {
                        return ttjij<Rebex.Security.Certificates.CertificateChain>.easth;
                    } catch (System.Exception ex) {
                        throw new drpja(CannotParseChainMessage, ex);
                    }
                }
            }
            return chain;
        }

        /// <exception cref="aymjo.cffcx"/>
        public virtual bool uqwaz(
            Rebex.Security.Certificates.Certificate cert, lpinh<byte> signature, hrpzp scheme,
            lpinh<byte> transcriptHash, klafq role) {
            // Mirror of vnuhh: it takes the scheme and signature from the caller instead of
            // choosing the scheme, and returns the result of verification instead of throwing on a
            // mismatch.
            pyysl();
            if (cert == null)
                throw new System.ArgumentNullException("cert");
            if (signature.swjme)
                throw new cffcx(NoSignatureMessage);
            if (transcriptHash.swjme)
                throw new cffcx(NoTranscriptHashMessage);
            // Prefix choice is the reverse of vnuhh for the same role, because this side checks
            // what the peer signed.
            byte[] context;
            switch (role) {
            case klafq.zikyd:
                context = ServerContext;
                break;
            case klafq.kklkb:
                context = ClientContext;
                break;
            default:
                throw new System.ArgumentOutOfRangeException("role");
            }
            var message = new byte[context.Length + transcriptHash.tcgck];
            System.Buffer.BlockCopy(context, 0, message, 0, context.Length);
            System.Buffer.BlockCopy(transcriptHash.zxizf, transcriptHash.aytxm, message, context.Length,
                                    transcriptHash.tcgck);
            var parameters = new Rebex.Security.Cryptography.SignatureParameters
                    {
                        Format = GetSignatureFormat(scheme), HashAlgorithm = GetHashAlgorithm(scheme),
                        PaddingScheme = GetPaddingScheme(scheme)
                    };
            // The signature slice is copied into an array with cokdh before verification.
            return cert.VerifyMessage(message, signature.cokdh(), parameters);
        }

        /// <summary>
        /// This and the next three base methods only check disposal and then throw; a subclass must
        /// override them to use them.
        /// </summary>
        public virtual ttjij<Rebex.Security.Certificates.CertificateChain> xzear(
            lpinh<Rebex.Security.Certificates.DistinguishedName> issuers) {
            pyysl();
            throw new System.InvalidOperationException(ImplementationRequiredMessage);
        }

        public virtual ttjij<Rebex.Security.Certificates.CertificateChain> jgqxl(
            lpinh<Rebex.Security.Certificates.CertificateChain> chains,
            lpinh<hrpzp> signatureSchemes,
            lpinh<hrpzp> certificateSignatureSchemes) {
            pyysl();
            throw new System.InvalidOperationException(ImplementationRequiredMessage);
        }

        public virtual Rebex.Net.TlsCertificateAcceptance cvumu(
            Rebex.Security.Certificates.CertificateChain chain, srtis info) {
            pyysl();
            throw new System.InvalidOperationException(ImplementationRequiredMessage);
        }

        public virtual lpinh<Rebex.Security.Certificates.DistinguishedName> yvpoq(
            srtis info) {
            pyysl();
            throw new System.InvalidOperationException(ImplementationRequiredMessage);
        }

        /// <summary>
        /// Plain membership test against SupportedSchemes.
        /// </summary>
        public virtual bool mfirl(hrpzp scheme) {
            return System.Linq.Enumerable.Any(SupportedSchemes, item => (item == scheme));
        }

        /// <summary>
        /// Checks whether the leaf's key type allows the scheme. Throwing is on, so an unhandled
        /// key type raises a HandshakeFailure alert instead of returning false.
        /// </summary>
        public virtual bool gspsj(Rebex.Security.Certificates.CertificateChain chain,
                                  hrpzp scheme) {
            return System.Linq.Enumerable.Any(lpcbf(chain.LeafCertificate, true),
                                              item => (item == scheme));
        }

        /// <summary>
        /// Repeated calls are harmless: bjslu runs only on the first call.
        /// </summary>
        public void Dispose() {
            if (!isDisposed) {
                bjslu(true);
                isDisposed = true;
            }
        }

        /// <summary>
        /// Empty hook for subclasses to release their own resources; it is called once with true.
        /// </summary>
        protected virtual void bjslu(bool disposing) {
        }

        protected void
        pyysl() {
            if (isDisposed) zxdjq.gyeth(GetType());
        }

        /// <summary>
        /// Every mapped scheme uses Pkcs except bbllg, which uses Raw. Unmapped values such as
        /// thluf end in ArgumentOutOfRangeException.
        /// </summary>
        private static Rebex.Security.Cryptography.SignatureFormat GetSignatureFormat(hrpzp scheme) {
            switch (scheme) {
                case hrpzp.qpzuu:
                case hrpzp.pulfo:
                case hrpzp.bvagr:
                case hrpzp.neqso:
                case hrpzp.easdv:
                case hrpzp.jvbeh:
                case hrpzp.ijfdk:
                case hrpzp.bxjql:
                case hrpzp.quhfz:
                case hrpzp.mhztx:
                case hrpzp.qvhhy:
                case hrpzp.xomwk:
                case hrpzp.shgzt:
                case hrpzp.nzzbg:
                    return
                        Rebex.Security.Cryptography.SignatureFormat.Pkcs;
                case hrpzp.bbllg:
                    return Rebex.Security.Cryptography.SignatureFormat.Raw;
                // Rejected with a HandshakeFailure alert rather than an argument error, so the
                // peer receives an alert.
                case hrpzp.ljoky:
                    throw CreateHandshakeFailure(
                        "ED448 algorithm is not supported.");
            }
            throw new System.ArgumentOutOfRangeException("algorithm");
        }

        /// <summary>
        /// Pss is returned for qpzuu, bvagr, jvbeh, easdv and the six schemes in the second Pss
        /// group. Default is returned for pulfo, neqso, ijfdk, bxjql and bbllg.
        /// </summary>
        private static Rebex.Security.Cryptography.SignaturePaddingScheme GetPaddingScheme(
            hrpzp scheme) {
            switch (scheme) {
                case hrpzp.qpzuu:
                case hrpzp.bvagr:
                case hrpzp.jvbeh:
                case hrpzp.easdv:
                    return Rebex.Security.Cryptography.SignaturePaddingScheme.Pss;
                case hrpzp.pulfo:
                case hrpzp.neqso:
                case hrpzp.ijfdk:
                case hrpzp.bxjql:
                case hrpzp.bbllg:
                    return
                        Rebex.Security.Cryptography.SignaturePaddingScheme.Default;
                case hrpzp.quhfz:
                case hrpzp.shgzt:
                case hrpzp.nzzbg:
                case hrpzp.mhztx:
                case hrpzp.qvhhy:
                case hrpzp.xomwk:
                    return Rebex.Security.Cryptography.SignaturePaddingScheme.Pss;
                case hrpzp.ljoky:
                    throw CreateHandshakeFailure(
                        "ED448 algorithm is not supported.");
            }
            throw new System.ArgumentOutOfRangeException("algorithm");
        }

        /// <summary>
        /// Example trace: shgzt maps to SHA384 here, to Pss padding and to Pkcs format. Only qpzuu
        /// and pulfo map to SHA1.
        /// </summary>
        private static Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithm(hrpzp scheme) {
            switch (scheme) {
                case hrpzp.qpzuu:
                case hrpzp.pulfo:
                    return
                        Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
                case hrpzp.bvagr:
                case hrpzp.neqso:
                case hrpzp.quhfz:
                case hrpzp.mhztx:
                    return
                        Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
                case hrpzp.jvbeh:
                case hrpzp.ijfdk:
                case hrpzp.shgzt:
                case hrpzp.qvhhy:
                    return
                        Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
                case hrpzp.bxjql:
                case hrpzp.easdv:
                case hrpzp.nzzbg:
                case hrpzp.xomwk:
                case hrpzp.bbllg:
                    return
                        Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
                case hrpzp.ljoky:
                    throw CreateHandshakeFailure(
                        "ED448 algorithm is not supported.");
            }
            throw new System.ArgumentOutOfRangeException("algorithm");
        }

        /// <summary>
        /// Builds an entry of type olctu from the certificate's raw bytes, so ktdhc can read back
        /// what qxkte sends.
        /// </summary>
        private static qfuoa CreateCertificateEntry(Rebex.Security.Certificates.Certificate cert) {
            return new qfuoa(txolg.olctu, lpinh<byte>.qhpnk,
                             cert.GetRawCertData(), wruwb.qyzoa);
        }

        /// <summary>
        /// Shortcut for an alert carrying HandshakeFailure.
        /// </summary>
        private static ahyas CreateHandshakeFailure(string message) {
            return CreateAlertException(message,
                         Rebex.Net.Tls13.AlertProtocol.AlertDescription.
                             HandshakeFailure);
        }

        /// <summary>
        /// The alert level blkff.qonfa is fixed for every alert built here.
        /// </summary>
        private static ahyas CreateAlertException(string message,
                                   Rebex.Net.Tls13.AlertProtocol.AlertDescription
                                       description) {
            return new ahyas(
                message,
                new bthou(blkff.qonfa,
                          description));
        }

        private static string GetKeyAlgorithmOid(Rebex.Security.Certificates.Certificate cert) {
            return cert.pjdxu().Oid.Value;
        }

        private static string GetSignatureAlgorithmOid(Rebex.Security.Certificates.Certificate cert) {
            return cert.diwdp().Oid.Value;
        }

        /// <summary>
        /// Maps the key algorithm OID of a certificate to its scheme list. All shown callers pass
        /// true, so unhandled keys raise HandshakeFailure instead of returning qjnet.
        /// </summary>
        protected static hrpzp[] lpcbf(Rebex.Security.Certificates.Certificate cert,
                                       bool throwIfUnsupported) {
            string keyAlgorithm = GetKeyAlgorithmOid(cert);
            switch (keyAlgorithm) {
                case "1.2.840.10045.2.1":
                    return EcdsaKeySchemes;
                case "1.2.840.113549.1.1.1":
                    return RsaKeySchemes;
                // Keys with this OID are refused by their own message, even though
                // RsaPssKeySchemes exists.
                case "1.2.840.113549.1.1.10":
                    if (throwIfUnsupported)
                        throw CreateHandshakeFailure(
                            "Certificate has RSASSA-PSS key, which is not supported yet.");
                    return qjnet;
                case "1.3.101.112":
                    return EdDsaKeySchemes;
                default:
                    if (throwIfUnsupported)
                        throw CreateHandshakeFailure(UnknownKeyAlgorithmMessage);
                    return qjnet;
            }
        }

        /// <summary>
        /// Maps the OID of the algorithm that signed cert to a scheme, and returns thluf for
        /// anything not handled.
        /// </summary>
        protected static hrpzp hyhdb(Rebex.Security.Certificates.Certificate cert,
                                     Rebex.Security.Certificates.Certificate issuer) {
            string signatureAlgorithm = GetSignatureAlgorithmOid(cert);
            switch (signatureAlgorithm) {
                case "1.2.840.10045.4.3.2":
                    return hrpzp.neqso;
                case "1.2.840.10045.4.3.3":
                    return hrpzp.ijfdk;
                case "1.2.840.10045.4.3.4":
                    return hrpzp.bxjql;
                case "1.2.840.113549.1.1.11":
                    return hrpzp.bvagr;
                case "1.2.840.113549.1.1.12":
                    return hrpzp.jvbeh;
                case "1.2.840.113549.1.1.13":
                    return hrpzp.easdv;
                case "1.2.840.113549.1.1.5":
                    return hrpzp.qpzuu;
                case "1.3.101.112":
                    return hrpzp.bbllg;
                case "1.2.840.10045.4.1":
                    return hrpzp.pulfo;
                // For this OID the hash chooses the scheme. The group depends on whether the
                // issuer's key has this same OID. Example: a SHA256 signature whose issuer has
                // such a key gives mhztx; with any other issuer, or a null issuer, it gives quhfz.
                case "1.2.840.113549.1.1.10":
                    if (issuer != null &&
                        GetKeyAlgorithmOid(issuer) == "1.2.840.113549.1.1.10")
                        switch (cert.GetSignatureHashAlgorithm()) {
                            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
                                return hrpzp.mhztx;
                            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
                                return hrpzp.qvhhy;
                            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
                                return hrpzp.xomwk;
                            default:
                                return hrpzp.thluf;
                        }
                    switch (cert.GetSignatureHashAlgorithm()) {
                        case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
                            return hrpzp.quhfz;
                        case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
                            return hrpzp.shgzt;
                        case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
                            return hrpzp.nzzbg;
                        default:
                            return hrpzp.thluf;
                    }
                default:
                    return hrpzp.thluf;
            }
        }

        /// <summary>
        /// True only for the two schemes that GetHashAlgorithm maps to SHA1.
        /// </summary>
        protected static bool qutib(hrpzp scheme) {
            switch (scheme) {
                case hrpzp.qpzuu:
                case hrpzp.pulfo:
                    return true;
                default:
                    return false;
            }
        }

        static liulo() {
            hrpzp[] supported =
            { hrpzp.neqso, hrpzp.ijfdk, hrpzp.bxjql, hrpzp.quhfz, hrpzp.shgzt, hrpzp.nzzbg, hrpzp.mhztx, hrpzp.qvhhy, hrpzp.xomwk, hrpzp.bbllg, hrpzp.ljoky};
            SupportedSchemes = supported;
            RsaKeySchemes = new[] { hrpzp.quhfz, hrpzp.shgzt, hrpzp.nzzbg };
            RsaPssKeySchemes = new[] { hrpzp.mhztx, hrpzp.qvhhy, hrpzp.xomwk };
            EcdsaKeySchemes = new[] { hrpzp.neqso, hrpzp.ijfdk, hrpzp.bxjql };
            EdDsaKeySchemes = new[] { hrpzp.bbllg };
            // Fixed byte blocks used as the context prefixes by vnuhh and uqwaz. Any change breaks
            // interoperation with the peer's signatures.
            ServerContext = new byte[] { 32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         84,76,83,32,49,46,51,44,32,115,101,114,118,101,114,32,
                                         67,101,114,116,105,102,105,99,97,116,101,86,101,114,105,102,121,0 };
            ClientContext = new byte[] { 32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,
                                         84,76,83,32,49,46,51,44,32,99,108,105,101,110,116,32,
                                         67,101,114,116,105,102,105,99,97,116,101,86,101,114,105,102,121,0 };
        }
    }
    /// <summary>
    /// Byte value paired with a gypic descriptor. isInitialized tells a constructed value apart
    /// from default(tbzew).
    /// </summary>
    internal struct tbzew : System.IEquatable<tbzew> {
        [iiher] private lpinh<byte> ivValue;

        [iiher]
        private readonly gypic ivInfo;

        [iiher] private bool isInitialized;

        public tbzew(lpinh<byte> p0, gypic p1) {
            // The value length must equal the descriptor's ngyqx. Example: a descriptor with ngyqx
            // 16 and a 12-byte value throws ArgumentException.
            if (p0.tcgck != p1.ngyqx)
                throw new System.ArgumentException(
                    "ivValue");
            ivValue = p0;
            ivInfo = p1;
            isInitialized = true;
        }

        public bool rpuaa {
            get { return isInitialized; }
        }

        public lpinh<byte> cisji {
            get { return ivValue; }
        }


        public gypic dstdb {
            get { return ivInfo; }
        }

        /// <summary>
        /// ConditionalAttribute removes calls to this check outside DEBUG builds. An uninitialized
        /// value is passed to zxdjq.cbqtw.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("DEBUG")]
        public void wqcjb() {
            if (rpuaa) return;
            zxdjq.cbqtw<tbzew>();
        }

        /// <summary>
        /// Implicit conversion from <see cref="aymjo.tbzew"/> to <see cref="aymjo.lpinh{System.Byte}"/>.
        /// </summary>
        /// <returns>A <see cref="aymjo.lpinh{System.Byte}"/> instance that represents the IV.</returns>
        /// <param name="iv">A <see cref="aymjo.tbzew"/> instance that represents the IV.</param>
        public static implicit operator lpinh<byte>(tbzew iv) {
            // No initialization check here, unlike the key conversion in bcufr, so a default
            // instance converts to its default buffer.
            return iv.cisji;
        }

        /// <summary>
        /// Compares value and descriptor only; isInitialized takes no part in equality.
        /// </summary>
        public bool Equals(tbzew other) {
            if (ivValue.Equals(other.ivValue) && ivInfo.Equals(other.ivInfo))
                return true;
            return false;
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            return (obj is tbzew) && Equals((tbzew) obj);
        }

        /// <summary>
        /// Combines the two field hashes by multiplying by 397 and applying XOR, consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode() {
            return (ivValue.GetHashCode()*397) ^ ivInfo.GetHashCode();
        }
    }
    /// <summary>
    /// Key counterpart of tbzew, paired with an lmbou descriptor whose texnp must equal the key
    /// length.
    /// </summary>
    internal struct bcufr : System.IEquatable<bcufr> {
        [iiher] private lpinh<byte> keyValue;

        [iiher]
        private readonly lmbou keyInfo;

        [iiher] private bool isInitialized;

        public bcufr(lpinh<byte> p0, lmbou p1) {
            if (p0.tcgck != p1.texnp)
                throw new System.ArgumentException(
                    "key");
            keyValue = p0;
            keyInfo = p1;
            isInitialized = true;
        }

        public bool wgyiq {
            get { return isInitialized; }
        }

        public lpinh<byte> cxvxl {
            get { return keyValue; }
        }


        public lmbou juajd {
            get { return keyInfo; }
        }

        /// <summary>
        /// Not conditional, so this check runs in every build.
        /// </summary>
        public void nkncs() {
            if (wgyiq) return;
            zxdjq.cbqtw<bcufr>();
        }

        /// <summary>
        /// Implicit conversion from <see cref="aymjo.bcufr"/> to <see cref="aymjo.lpinh{System.Byte}"/>.
        /// </summary>
        /// <returns>A <see cref="aymjo.lpinh{System.Byte}"/> instance that represents the key.</returns>
        /// <param name="key">A <see cref="aymjo.bcufr"/> instance that represents the key.</param>
        public static implicit operator lpinh<byte>(bcufr key)
        {
            // Converting a default, never constructed key goes to zxdjq.cbqtw before any bytes are
            // exposed.
            key.nkncs();
            return key.cxvxl;
        }

        public bool Equals(bcufr other) {
            if (keyValue.Equals(other.keyValue) && keyInfo.Equals(other.keyInfo))
                return true;
            return false;
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            return (obj is bcufr) && Equals((bcufr) obj);
        }

        public override int GetHashCode() {
            return (keyValue.GetHashCode()*397) ^ keyInfo.GetHashCode();
        }
    }

    /// <summary>
    /// Holds two optional certificate chains; the private setters keep them fixed after
    /// construction.
    /// </summary>
    internal class saddx {
        private ttjij<Rebex.Security.Certificates.CertificateChain> firstChain;
        private ttjij<Rebex.Security.Certificates.CertificateChain> secondChain;

        public saddx(
            ttjij<Rebex.Security.Certificates.CertificateChain> p0,
            ttjij<Rebex.Security.Certificates.CertificateChain> p1) {
            zmaib = p0;
            fhcfj = p1;
        }

        public ttjij<Rebex.Security.Certificates.CertificateChain> zmaib {
            get { return firstChain; }
            private set { firstChain = value; }
        }


        public ttjij<Rebex.Security.Certificates.CertificateChain> fhcfj {
            get { return secondChain; }
            private set { secondChain = value; }
        }


        /// <summary>
        /// Shared instance with both chains set to easth.
        /// </summary>
        public static saddx qgmpq {
            get { return EmptyInstance; }
        }

        private static readonly saddx EmptyInstance = new saddx(
            ttjij<Rebex.Security.Certificates.CertificateChain>.
                easth, ttjij<Rebex.Security.Certificates.
                CertificateChain>.easth);
    }
}
