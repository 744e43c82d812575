/*
 * Describes a TLS signature scheme by name. Each scheme pairs an optional TLS 1.2 algorithm value
 * with an optional TLS 1.3 scheme value, and caches whether the running environment can use it
 * under each protocol version. Both constructors lead into the internal one, which rejects a
 * scheme when both values have gnamd set, stores the values, then runs UpdateSupport to fill the
 * three cached flags. Twenty-three shared instances are built once as static fields, and
 * RefreshAll reruns the support queries for them in place. Equality and hashing use only the name,
 * compared case-insensitively.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ntcst
{
    /// <summary>
    /// Sealed, so the exact-type test in Equals(object) can only match this class.
    /// </summary>
    public sealed class TlsSignatureScheme : System.IEquatable<TlsSignatureScheme>
    {
        private string _name;
        private bool _isTls13Supported;
        private bool _isTls12Supported;
        private bool _isSha1;
        /// <summary>
        /// dsa_sha1 below stores bzxfe&lt;pjtwd&gt;.zgvqo here. CheckTls13Support and IsBrainpool
        /// test gnamd before reading the value with rqbub.
        /// </summary>
        private bzxfe<pjtwd> _tls13Scheme;
        private bzxfe<Rebex.Net.Tls12SignatureAlgorithm> _tls12Algorithm;
        /// <summary>
        /// The setters are private. The constructor alone writes Name and the two algorithm values,
        /// while the three flags are also rewritten by UpdateSupport through Refresh.
        /// </summary>
        public string Name { get { return _name; } private set { _name = value; } }
        public bool IsTls13Supported { get { return _isTls13Supported; } private set { _isTls13Supported = value; } }
        public bool IsTls12Supported { get { return _isTls12Supported; } private set { _isTls12Supported = value; } }
        internal bool IsSha1 { get { return _isSha1; } private set { _isSha1 = value; } }
        internal bzxfe<pjtwd> Tls13Scheme { get { return _tls13Scheme; } private set { _tls13Scheme = value; } }
        internal bzxfe<Rebex.Net.Tls12SignatureAlgorithm> Tls12Algorithm { get { return _tls12Algorithm; } private set { _tls12Algorithm = value; } }
        /// <summary>
        /// Static fields are created in textual order during type initialization, and each one runs
        /// the support checks at that moment. Its flags then stay fixed until Refresh or RefreshAll
        /// recomputes them. Several TLS 1.3 values here are cast from plain integers to pjtwd.
        /// </summary>
        private static readonly TlsSignatureScheme s_rsaPkcs1Sha256 = new TlsSignatureScheme("rsa_pkcs1_sha256", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha256, (bzxfe<pjtwd>)(pjtwd)1025);
        private static readonly TlsSignatureScheme s_rsaPkcs1Sha384 = new TlsSignatureScheme("rsa_pkcs1_sha384", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha384, (bzxfe<pjtwd>)(pjtwd)1281);
        private static readonly TlsSignatureScheme s_rsaPkcs1Sha512 = new TlsSignatureScheme("rsa_pkcs1_sha512", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha512, (bzxfe<pjtwd>)(pjtwd)1537);
        private static readonly TlsSignatureScheme s_ecdsaSecp256r1Sha256 = new TlsSignatureScheme("ecdsa_secp256r1_sha256", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp256r1_sha256, (bzxfe<pjtwd>)pjtwd.gpjof);
        private static readonly TlsSignatureScheme s_ecdsaSecp384r1Sha384 = new TlsSignatureScheme("ecdsa_secp384r1_sha384", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp384r1_sha384, (bzxfe<pjtwd>)pjtwd.qtfbe);
        private static readonly TlsSignatureScheme s_ecdsaSecp521r1Sha512 = new TlsSignatureScheme("ecdsa_secp521r1_sha512", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp521r1_sha512, (bzxfe<pjtwd>)pjtwd.jhmcx);
        /// <summary>
        /// The RSA-PSS entries, ed448 and the brainpool entries pass
        /// bzxfe&lt;Tls12SignatureAlgorithm&gt;.zgvqo for the TLS 1.2 value, so their scheme is
        /// carried by the TLS 1.3 value.
        /// </summary>
        private static readonly TlsSignatureScheme s_rsaPssRsaeSha256 = new TlsSignatureScheme("rsa_pss_rsae_sha256", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2052);
        private static readonly TlsSignatureScheme s_rsaPssRsaeSha384 = new TlsSignatureScheme("rsa_pss_rsae_sha384", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2053);
        private static readonly TlsSignatureScheme s_rsaPssRsaeSha512 = new TlsSignatureScheme("rsa_pss_rsae_sha512", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2054);
        private static readonly TlsSignatureScheme s_rsaPssPssSha256 = new TlsSignatureScheme("rsa_pss_pss_sha256", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2057);
        private static readonly TlsSignatureScheme s_rsaPssPssSha384 = new TlsSignatureScheme("rsa_pss_pss_sha384", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2058);
        private static readonly TlsSignatureScheme s_rsaPssPssSha512 = new TlsSignatureScheme("rsa_pss_pss_sha512", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2059);
        private static readonly TlsSignatureScheme s_rsaPkcs1Sha1 = new TlsSignatureScheme("rsa_pkcs1_sha1", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha1, (bzxfe<pjtwd>)(pjtwd)513);
        private static readonly TlsSignatureScheme s_ed25519 = new TlsSignatureScheme("ed25519", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.ed25519, (bzxfe<pjtwd>)pjtwd.nfzqz);
        private static readonly TlsSignatureScheme s_ed448 = new TlsSignatureScheme("ed448", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)(pjtwd)2056);
        private static readonly TlsSignatureScheme s_ecdsaSha1 = new TlsSignatureScheme("ecdsa_sha1", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.ecdsa_sha1, (bzxfe<pjtwd>)(pjtwd)515);
        /// <summary>
        /// The only instance that passes zgvqo for the TLS 1.3 value while naming a TLS 1.2
        /// algorithm.
        /// </summary>
        private static readonly TlsSignatureScheme s_dsaSha1 = new TlsSignatureScheme("dsa_sha1", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.dsa_sha1, bzxfe<pjtwd>.zgvqo);
        /// <summary>
        /// The three pjtwd values used by the brainpool instances are exactly the labels
        /// IsBrainpool matches.
        /// </summary>
        private static readonly TlsSignatureScheme s_ecdsaBrainpoolP256r1Sha256 = new TlsSignatureScheme("ecdsa_brainpoolP256r1tls13_sha256", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)pjtwd.kkriy);
        private static readonly TlsSignatureScheme s_ecdsaBrainpoolP384r1Sha384 = new TlsSignatureScheme("ecdsa_brainpoolP384r1tls13_sha384", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)pjtwd.mvyfp);
        private static readonly TlsSignatureScheme s_ecdsaBrainpoolP512r1Sha512 = new TlsSignatureScheme("ecdsa_brainpoolP512r1tls13_sha512", bzxfe<Rebex.Net.Tls12SignatureAlgorithm>.zgvqo, (bzxfe<pjtwd>)pjtwd.vuvwc);
        private static readonly TlsSignatureScheme s_mlDsa44 = new TlsSignatureScheme("mldsa44", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.mldsa44, (bzxfe<pjtwd>)pjtwd.ksaqu);
        private static readonly TlsSignatureScheme s_mlDsa65 = new TlsSignatureScheme("mldsa65", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.mldsa65, (bzxfe<pjtwd>)pjtwd.cuezw);
        private static readonly TlsSignatureScheme s_mlDsa87 = new TlsSignatureScheme("mldsa87", (bzxfe<Rebex.Net.Tls12SignatureAlgorithm>)Rebex.Net.Tls12SignatureAlgorithm.mldsa87, (bzxfe<pjtwd>)pjtwd.mwonq);
        public static TlsSignatureScheme RsaPkcs1Sha256 { get { return s_rsaPkcs1Sha256; } }
        public static TlsSignatureScheme RsaPkcs1Sha384 { get { return s_rsaPkcs1Sha384; } }
        public static TlsSignatureScheme RsaPkcs1Sha512 { get { return s_rsaPkcs1Sha512; } }
        public static TlsSignatureScheme EcdsaSecp256r1Sha256 { get { return s_ecdsaSecp256r1Sha256; } }
        public static TlsSignatureScheme EcdsaSecp384r1Sha384 { get { return s_ecdsaSecp384r1Sha384; } }
        public static TlsSignatureScheme EcdsaSecp521r1Sha512 { get { return s_ecdsaSecp521r1Sha512; } }
        public static TlsSignatureScheme EcdsaBrainpoolP256r1Sha256 { get { return s_ecdsaBrainpoolP256r1Sha256; } }
        public static TlsSignatureScheme EcdsaBrainpoolP384r1Sha384 { get { return s_ecdsaBrainpoolP384r1Sha384; } }
        public static TlsSignatureScheme EcdsaBrainpoolP512r1Sha512 { get { return s_ecdsaBrainpoolP512r1Sha512; } }
        public static TlsSignatureScheme RsaPssRsaeSha256 { get { return s_rsaPssRsaeSha256; } }
        public static TlsSignatureScheme RsaPssRsaeSha384 { get { return s_rsaPssRsaeSha384; } }
        public static TlsSignatureScheme RsaPssRsaeSha512 { get { return s_rsaPssRsaeSha512; } }
        public static TlsSignatureScheme Ed25519 { get { return s_ed25519; } }
        /// <summary>
        /// Ed448 and the rsa_pss_pss instances are exposed only inside the assembly, unlike the
        /// public accessors around them.
        /// </summary>
        internal static TlsSignatureScheme Ed448 { get { return s_ed448; } }
        internal static TlsSignatureScheme RsaPssPssSha256 { get { return s_rsaPssPssSha256; } }
        internal static TlsSignatureScheme RsaPssPssSha384 { get { return s_rsaPssPssSha384; } }
        internal static TlsSignatureScheme RsaPssPssSha512 { get { return s_rsaPssPssSha512; } }
        public static TlsSignatureScheme RsaPkcs1Sha1 { get { return s_rsaPkcs1Sha1; } }
        public static TlsSignatureScheme EcdsaSha1 { get { return s_ecdsaSha1; } }
        public static TlsSignatureScheme DsaSha1 { get { return s_dsaSha1; } }
        public static TlsSignatureScheme MlDsa44 { get { return s_mlDsa44; } }
        public static TlsSignatureScheme MlDsa65 { get { return s_mlDsa65; } }
        public static TlsSignatureScheme MlDsa87 { get { return s_mlDsa87; } }
        /// <summary>
        /// Looks up both protocol values from the name through zwhuj.nyqej and rinlm.agtoz and
        /// passes them to the internal constructor, so a name whose two results both have gnamd set
        /// throws ArgumentException. The name is stored as given, and equality is case-insensitive,
        /// so new TlsSignatureScheme("RSA_PKCS1_SHA256") equals RsaPkcs1Sha256 whenever
        /// construction succeeds.
        /// </summary>
        public TlsSignatureScheme(string name)
            : this(name, zwhuj.nyqej(name), rinlm.agtoz(name))
        {
        }
        internal TlsSignatureScheme(string name, bzxfe<Rebex.Net.Tls12SignatureAlgorithm> tls12Algorithm, bzxfe<pjtwd> tls13Scheme)
        {
            // Only the case where both values report gnamd is rejected; a scheme known to just one
            // protocol version is allowed. The exception message is the literal text "name".
            if (tls12Algorithm.gnamd && tls13Scheme.gnamd)
            {
                throw new System.ArgumentException("name");
            }
            Name = name;
            Tls12Algorithm = tls12Algorithm;
            Tls13Scheme = tls13Scheme;
            // Must run after the fields are set, because every check reads Tls12Algorithm or
            // Tls13Scheme.
            UpdateSupport();
        }
        /// <summary>
        /// Recomputes only the three cached flags. The name and algorithm values stay the same, so
        /// equality and the hash code are unaffected.
        /// </summary>
        internal void Refresh()
        {
            UpdateSupport();
        }
        /// <summary>
        /// Compares names only. The algorithm values and flags are ignored, so two instances built
        /// through the internal constructor with the same name but different values compare equal.
        /// </summary>
        public bool Equals(TlsSignatureScheme other)
        {
            if (other == null)
            {
                return false;
            }
            if (((object)(this) == (object)(other)))
            {
                return true;
            }
            // OrdinalIgnoreCase matches the comparer used in GetHashCode. Two null names compare
            // equal here.
            return string.Equals(Name, other.Name, System.StringComparison.OrdinalIgnoreCase);
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((object)(this) == obj))
            {
                return true;
            }
            // Exact runtime type match. Because the class is sealed, this passes for every
            // TlsSignatureScheme and falls through to the typed Equals.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals(((TlsSignatureScheme)(obj)));
        }
        /// <summary>
        /// Hashes with the same ordinal, case-insensitive comparer that Equals uses, so names that
        /// differ only in case hash alike. A null name hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (Name == null)
            {
                return 0;
            }
            return System.StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }
        public override string ToString()
        {
            // Formats through iifix.pwsfm with the name as the only argument.
            return iifix.pwsfm("Name: {0}", Name);
        }
        /// <summary>
        /// Returns false before calling rqbub when Tls13Scheme has gnamd set. Otherwise it is true
        /// only for kkriy, mvyfp and vuvwc, the values stored by the three brainpool instances.
        /// </summary>
        internal bool IsBrainpool()
        {
            if (Tls13Scheme.gnamd)
            {
                return false;
            }
            {
                pjtwd scheme = (Tls13Scheme).rqbub();
                switch (scheme)
                {
                    case pjtwd.kkriy:
                    case pjtwd.mvyfp:
                    case pjtwd.vuvwc:
                        {
                            return true;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
        }
        /// <summary>
        /// The three checks do not depend on one another, so their order here does not change the
        /// result.
        /// </summary>
        private void UpdateSupport()
        {
            IsTls13Supported = CheckTls13Support();
            IsTls12Supported = CheckTls12Support();
            IsSha1 = CheckIsSha1();
        }
        /// <summary>
        /// Reads Tls12Algorithm only when imohg is set and returns false otherwise, so a TLS
        /// 1.3-only scheme never reports IsSha1.
        /// </summary>
        private bool CheckIsSha1()
        {
            if ((Tls12Algorithm).imohg)
            {
                // The mask 65280 keeps bits 8 to 15 and drops the low byte. A value of 513 gives
                // 513 & 65280 = 512 and matches, while 1025 gives 1024 and does not.
                return (((Tls12Algorithm).rqbub() & (Rebex.Net.Tls12SignatureAlgorithm)(65280)) == (Rebex.Net.Tls12SignatureAlgorithm)((512)));
            }
            return false;
        }
        private bool CheckTls12Support()
        {
            // Without a TLS 1.2 value nothing else is queried and the scheme is unsupported under
            // TLS 1.2.
            if (Tls12Algorithm.gnamd)
            {
                return false;
            }
            // All three hash queries run before the switch, even for cases that ignore them, so
            // each call asks xiwye.kziwn three times.
            bool sha256 = xiwye.kziwn(((HashingAlgorithmId)(3)));
            bool sha384 = xiwye.kziwn(((HashingAlgorithmId)(4)));
            bool sha512 = xiwye.kziwn(((HashingAlgorithmId)(5)));
            Rebex.Net.Tls12SignatureAlgorithm algorithm = (Tls12Algorithm).rqbub();
            switch (algorithm)
            {
                // Each RSA PKCS#1 and ECDSA case returns the query result held in the variable
                // whose name matches its hash suffix.
                case Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha256:
                    {
                        return sha256;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha384:
                    {
                        return sha384;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha512:
                    {
                        return sha512;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp256r1_sha256:
                    {
                        return sha256;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp384r1_sha384:
                    {
                        return sha384;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.ecdsa_secp521r1_sha512:
                    {
                        return sha512;
                    }
                // The sha1 cases here and below return true without any query.
                case Rebex.Net.Tls12SignatureAlgorithm.rsa_pkcs1_sha1:
                    {
                        return true;
                    }
                // ed25519 reuses the sha512 result instead of asking about an asymmetric key
                // algorithm.
                case Rebex.Net.Tls12SignatureAlgorithm.ed25519:
                    {
                        return sha512;
                    }
                // ed448 and the ML-DSA values are never reported as supported under TLS 1.2,
                // whatever the environment offers.
                case Rebex.Net.Tls12SignatureAlgorithm.ed448:
                    {
                        return false;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.dsa_sha1:
                case Rebex.Net.Tls12SignatureAlgorithm.ecdsa_sha1:
                    {
                        return true;
                    }
                case Rebex.Net.Tls12SignatureAlgorithm.mldsa44:
                case Rebex.Net.Tls12SignatureAlgorithm.mldsa65:
                case Rebex.Net.Tls12SignatureAlgorithm.mldsa87:
                    {
                        return false;
                    }
                // Any value not listed is reported unsupported.
                default:
                    {
                        return false;
                    }
            }
        }
        private bool CheckTls13Support()
        {
            // Without a TLS 1.3 value the scheme is unsupported under TLS 1.3 and rqbub is never
            // called.
            if (Tls13Scheme.gnamd)
            {
                return false;
            }
            // Six labels are supported unconditionally and two depend on zxdhq.qxbjj being false.
            // Four are never supported. The rest ask AsymmetricKeyAlgorithm.IsSupported with an
            // algorithm id, an OID string and flags 0.
            switch ((Tls13Scheme).rqbub())
            {
                case pjtwd.qyvzd:
                case pjtwd.eozhx:
                case pjtwd.auqzs:
                case pjtwd.xqtsr:
                case pjtwd.hdzfk:
                case pjtwd.bceuy:
                    {
                        return true;
                    }
                case pjtwd.fwxld:
                case pjtwd.saqbw:
                    {
                        return !zxdhq.qxbjj;
                    }
                // The labels from here through vuvwc each query algorithm id 5 with their own OID.
                // The answer comes from the library at call time, so Refresh can change it.
                case pjtwd.gpjof:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(5), ("1.2.840.10045.3.1.7"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.qtfbe:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(5), ("1.3.132.0.34"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.jhmcx:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(5), ("1.3.132.0.35"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.kkriy:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(5), ("1.3.36.3.3.2.8.1.1.7"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.mvyfp:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(5), ("1.3.36.3.3.2.8.1.1.11"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.vuvwc:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(5), ("1.3.36.3.3.2.8.1.1.13"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                // nfzqz, the value stored by the Ed25519 instance, queries algorithm id 7.
                case pjtwd.nfzqz:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(7), ("1.3.101.112"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.itjua:
                case pjtwd.ouabq:
                case pjtwd.nnltm:
                case pjtwd.yqbmo:
                    {
                        return false;
                    }
                // The last three labels, stored by MlDsa44, MlDsa65 and MlDsa87, query algorithm
                // id 8 with one OID each.
                case pjtwd.ksaqu:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(8), ("2.16.840.1.101.3.4.3.17"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.cuezw:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(8), ("2.16.840.1.101.3.4.3.18"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                case pjtwd.mwonq:
                    {
                        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.IsSupported((AsymmetricKeyAlgorithmId)(8), ("2.16.840.1.101.3.4.3.19"), ((KeyAlgorithmQueryFlags)(0))));
                    }
                // Unlisted values, including integer casts that match no label, are reported
                // unsupported.
                default:
                    {
                        return false;
                    }
            }
        }
        /// <summary>
        /// Refreshes each of the 23 static instances in turn. Instances created through the public
        /// constructor are not reached here and keep their flags until their own Refresh is called.
        /// </summary>
        internal static void RefreshAll()
        {
            s_rsaPkcs1Sha256.Refresh();
            s_rsaPkcs1Sha384.Refresh();
            s_rsaPkcs1Sha512.Refresh();
            s_ecdsaSecp256r1Sha256.Refresh();
            s_ecdsaSecp384r1Sha384.Refresh();
            s_ecdsaSecp521r1Sha512.Refresh();
            s_ecdsaBrainpoolP256r1Sha256.Refresh();
            s_ecdsaBrainpoolP384r1Sha384.Refresh();
            s_ecdsaBrainpoolP512r1Sha512.Refresh();
            s_rsaPssRsaeSha256.Refresh();
            s_rsaPssRsaeSha384.Refresh();
            s_rsaPssRsaeSha512.Refresh();
            s_rsaPssPssSha256.Refresh();
            s_rsaPssPssSha384.Refresh();
            s_rsaPssPssSha512.Refresh();
            s_rsaPkcs1Sha1.Refresh();
            s_ed25519.Refresh();
            s_ed448.Refresh();
            s_ecdsaSha1.Refresh();
            s_dsaSha1.Refresh();
            s_mlDsa44.Refresh();
            s_mlDsa65.Refresh();
            s_mlDsa87.Refresh();
        }
    }
}
