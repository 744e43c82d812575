/*
 * Holds the SSH algorithm settings and turns them into ordered lists of algorithm names for
 * negotiation, plus a few transport and version limits. Flag properties choose which algorithm
 * families are enabled. The Compute and Build methods test those flags and runtime support, then
 * append wire names in a fixed preference order. They then pass the list through OrderAlgorithms,
 * so an optional known or required name list can filter and reorder it. FilterHostKey uses these
 * lists to pick one host key name for a given key. Setters that call CheckCanWrite throw on the
 * copy made by AsReadOnly, and four options are also reached by name through GetOption and
 * SetOption.
 */
using StringHelper = global::Rebex.StringUtil;
using SshCipherModes = global::ollck.SshEncryptionMode;
using IConfigurationProvider = global::Rebex.Utils.IGetSetOption;
using IHostKeyContext = global::xaaom.IHostKey;
using HostKeyCertificate = global::przdo.vvfjp;
namespace Rebex.Net
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// Holds SSH algorithm settings and computes the algorithm lists proposed during negotiation.
    /// </summary>
    public class SshSupport : IConfigurationProvider
    {
        /// <summary>
        /// Each of these four constants equals the starting value of the matching
        /// supported-algorithm field below. Each is also what the DefaultValue attribute on the
        /// matching property reports, so a change to one default has to be made in both places.
        /// </summary>
        private const SshEncryptionAlgorithm encryptionFlags =
            SshEncryptionAlgorithm.TripleDES |
            SshEncryptionAlgorithm.AES |
            SshEncryptionAlgorithm.Twofish |
            SshEncryptionAlgorithm.Chacha20Poly1305;

        private const SshHostKeyAlgorithm hostKeyFlags =
            SshHostKeyAlgorithm.RSA |
            SshHostKeyAlgorithm.DSS |
            SshHostKeyAlgorithm.Certificate |
            SshHostKeyAlgorithm.ED25519 |
            SshHostKeyAlgorithm.ECDsaNistP256 |
            SshHostKeyAlgorithm.ECDsaNistP384 |
            SshHostKeyAlgorithm.ECDsaNistP521;

        private const SshKeyExchangeAlgorithm keyExchangeFlags =
            SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 |
            SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 |
            SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 |
            SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 |
            SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 |
            SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 |
            SshKeyExchangeAlgorithm.Curve25519 |
            SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 |
            SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

        private const SshMacAlgorithm macFlags =
            SshMacAlgorithm.SHA1 |
            SshMacAlgorithm.SHA256 |
            SshMacAlgorithm.SHA512;

        /// <summary>
        /// Option names accepted by the GetOption and SetOption switches; any other name makes both
        /// throw InvalidOperationException.
        /// </summary>
        private const string ExtensionNegotiationKey = "ExtensionNegotiation";
        private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";
        private const string SoftwareVersionKey = "SoftwareVersion";
        private const string AesCtrFactoryKey = "AesCtrFactory";

        /// <summary>
        /// Set only on the copy returned by AsReadOnly; Clone does not carry it over, so cloning a
        /// read-only instance yields a writable one.
        /// </summary>
        private bool isReadOnly;

        /// <summary>
        /// When non-null, this array and the three known-name arrays below make the matching
        /// Compute method keep only the listed names, in this array's order. Their Set methods
        /// store null for an empty array, so an empty list never filters everything out.
        /// </summary>
        private string[] knownMacAlgorithmsArray;

        private string[] knownEncryptionAlgorithmsArray;

        private string[] knownKeyExchangeAlgorithmsArray;

        private string[] knownHostKeyAlgorithmsArray;

        /// <summary>
        /// When non-null, FilterHostKey chooses from all supported host key names in this order,
        /// whatever the key's type. ComputeRequiredKeyAlgorithms returns its intersection with the
        /// supported names.
        /// </summary>
        private string[] requiredHostKeyAlgs;

        private bool alternateCipherOrder;

        private bool? versionCheckOverride;

        /// <summary>
        /// Stored inverted and false by default, so the ext-info indicator is appended to key
        /// exchange lists unless SetOption turns negotiation off.
        /// </summary>
        private bool noExtensionNegotiation;

        /// <summary>
        /// Null means SoftwareVersion and GetVersionString fall back to the default string built
        /// from the assembly build number.
        /// </summary>
        private string versionHint_ssh2;

        /// <summary>
        /// Null by default; the setter admits only null, -1, 0 or values of 1000 and up.
        /// </summary>
        private int? authenticationRetryDelay;

        /// <summary>
        /// Only stored and returned here; the AesCtrFactory option of SetOption sets it and checks
        /// its type first.
        /// </summary>
        private Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform> aesCtrFactory;

        private SshMacAlgorithm supportedMacAlgorithms =
            SshMacAlgorithm.SHA1 |
            SshMacAlgorithm.SHA256 |
            SshMacAlgorithm.SHA512;

        private SshEncryptionAlgorithm supportedSshEncryptionAlgorithms =
            SshEncryptionAlgorithm.TripleDES |
            SshEncryptionAlgorithm.AES |
            SshEncryptionAlgorithm.Twofish |
            SshEncryptionAlgorithm.Chacha20Poly1305;

        private SshKeyExchangeAlgorithm supportedKeyExchangeAlgorithms =
            SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 |
            SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 |
            SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 |
            SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 |
            SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 |
            SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 |
            SshKeyExchangeAlgorithm.Curve25519 |
            SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 |
            SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

        private SshHostKeyAlgorithm supportedHostKeyAlgorithms =
            SshHostKeyAlgorithm.RSA |
            SshHostKeyAlgorithm.DSS |
            SshHostKeyAlgorithm.Certificate |
            SshHostKeyAlgorithm.ED25519 |
            SshHostKeyAlgorithm.ECDsaNistP256 |
            SshHostKeyAlgorithm.ECDsaNistP384 |
            SshHostKeyAlgorithm.ECDsaNistP521;

        /// <summary>
        /// Host key type whose names ComputeHostKeyAlgorithms moves to the front of its list; the
        /// DefaultHostKey setter accepts only the values listed in its switch.
        /// </summary>
        private SshHostKeyAlgorithm hostKeyAlgorithm = SshHostKeyAlgorithm.RSA;

        private int rsaBlobSizeFirstHalf = 5;

        private SshCipherModes cipherModes = SshCipherModes.Any;

        private SshCompression compression = SshCompression.ZlibAuthenticated;

        /// <summary>
        /// Lower bound that BuildKeyExchangeAlgorithms compares against each fixed group size; the
        /// default of 1024 leaves every fixed group from group1 up eligible, as far as the runtime
        /// maximum allows.
        /// </summary>
        private int minDHBits = 1024;

        private int maxDHBits = 4096;

        /// <summary>
        /// When true, the strict key exchange indicator passed to BuildKeyExchangeAlgorithms is
        /// appended after all real algorithm names.
        /// </summary>
        private bool strictKeyExchange = true;

        /// <summary>
        /// The default of 129024 lies inside the 4096 to 131072 range the setter enforces;
        /// ComputeMultiSendingSize may lower the effective value to 32768.
        /// </summary>
        private int multipartSendingThreshold = 129024;

        public SshSupport()
        {
        }

        /// <summary>
        /// Creates a copy of these settings.
        /// </summary>
        public SshSupport Clone()
        {
            // Copies every setting except isReadOnly. The known and required name arrays are
            // shared with the original rather than duplicated. Because the Set methods replace
            // these fields with a fresh clone instead of writing into them, a later Set call on
            // either instance does not reach the other.
            return new SshSupport()
            {
                supportedMacAlgorithms = this.supportedMacAlgorithms,
                knownMacAlgorithmsArray = this.knownMacAlgorithmsArray,
                supportedSshEncryptionAlgorithms = this.supportedSshEncryptionAlgorithms,
                knownEncryptionAlgorithmsArray = this.knownEncryptionAlgorithmsArray,
                supportedKeyExchangeAlgorithms = this.supportedKeyExchangeAlgorithms,
                knownKeyExchangeAlgorithmsArray = this.knownKeyExchangeAlgorithmsArray,
                supportedHostKeyAlgorithms = this.supportedHostKeyAlgorithms,
                knownHostKeyAlgorithmsArray = this.knownHostKeyAlgorithmsArray,
                hostKeyAlgorithm = this.hostKeyAlgorithm,
                requiredHostKeyAlgs = this.requiredHostKeyAlgs,
                alternateCipherOrder = this.alternateCipherOrder,
                rsaBlobSizeFirstHalf = this.rsaBlobSizeFirstHalf,
                cipherModes = this.cipherModes,
                compression = this.compression,
                minDHBits = this.minDHBits,
                maxDHBits = this.maxDHBits,
                noExtensionNegotiation = this.noExtensionNegotiation,
                strictKeyExchange = this.strictKeyExchange,
                versionHint_ssh2 = this.versionHint_ssh2,
                versionCheckOverride = this.versionCheckOverride,
                multipartSendingThreshold = this.multipartSendingThreshold,
                AesCtrFactory = this.AesCtrFactory,
                authenticationRetryDelay = this.authenticationRetryDelay,
            };
        }

        /// <summary>
        /// Produces a frozen snapshot: the original stays writable, and setters on the copy that
        /// call CheckCanWrite throw InvalidOperationException.
        /// </summary>
        internal SshSupport AsReadOnly()
        {
            SshSupport copy = this.Clone();
            copy.isReadOnly = true;
            return copy;
        }

        /// <summary>
        /// Called first by setters that must not change a read-only snapshot; only setters that
        /// make this call are blocked on such a copy.
        /// </summary>
        private void CheckCanWrite()
        {
            if (this.isReadOnly)
            {
                throw new InvalidOperationException(Resources.Gentleware.GetString("GContent54704"));
            }
        }

        internal bool IsReadOnly
        {
            get
            {
                return this.isReadOnly;
            }
        }

        /// <summary>
        /// Matches exact, case-sensitive wire names; any other string, including one of these names
        /// in a different letter case, returns false.
        /// </summary>
        internal static bool IsWeakAlgorithmName(string value)
        {
            switch (value)
            {
                case "hmac-md5":
                case "hmac-md5-96":
                case "hmac-sha1-96":
                case "blowfish-cbc":
                case "arcfour":
                case "arcfour128":
                case "arcfour256":
                case "diffie-hellman-group1-sha1":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Covers both the elliptic key exchange names and the ECDSA host key names; matching is
        /// exact and case-sensitive.
        /// </summary>
        internal static bool IsEllipticCurveAlgorithmName(string value)
        {
            switch (value)
            {
                case "curve25519-sha256":
                case "curve25519-sha256@libssh.org":
                case "ecdh-sha2-nistp256":
                case "ecdh-sha2-nistp384":
                case "ecdh-sha2-nistp521":
                case "ecdsa-sha2-nistp256":
                case "ecdsa-sha2-nistp384":
                case "ecdsa-sha2-nistp521":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gets or sets the supported MAC algorithms.
        /// </summary>
        [DefaultValue(macFlags)]
        public SshMacAlgorithm MacAlgorithm
        {
            get
            {
                return this.supportedMacAlgorithms;
            }

            set
            {
                this.CheckCanWrite();

                // Zero would enable no MAC at all, so it is rejected; any non-zero combination is
                // stored as given.
                if (value == 0)
                    throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                this.supportedMacAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the known MAC algorithm names.
        /// </summary>
        public string[] GetKnownMacAlgorithms()
        {
            // Returns a copy, so callers cannot change the stored list through the result; null
            // means no known list is set.
            return this.knownMacAlgorithmsArray == null ? (string[])null : (string[])this.knownMacAlgorithmsArray.Clone();
        }

        /// <summary>
        /// Sets the known MAC algorithm names.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If non-null, only the listed algorithms are used, in the order given.
        /// </para>
        /// </remarks>
        /// <param name="algorithmNames">
        /// MAC algorithms names array.
        /// If null or empty, the known names are cleared.
        /// </param>
        public void SetKnownMacAlgorithms(params string[] algorithmNames)
        {
            this.CheckCanWrite();

            // Null and an empty array both clear the list, so OrderAlgorithms then keeps the built
            // order instead of filtering everything out.
            this.knownMacAlgorithmsArray = (algorithmNames == null || algorithmNames.Length == 0) ? null : (string[])algorithmNames.Clone();
        }

        /// <summary>
        /// Gets all MAC algorithm names.
        /// </summary>
        public static string[] GetAllMacAlgorithms()
        {
            // Uses a fresh instance, so the caller's settings play no part. Truncated MACs are
            // forced in and no known list applies. The result still depends on runtime hash
            // support and the przdo.nlgdm.xmtxv check.
            return new SshSupport() { MacAlgorithm = SshMacAlgorithm.Any }.BuildMacAlgorithms(null, true);
        }

        internal string[] ComputeMacAlgorithms(string defaultAlgorithms)
        {
            // Truncated MAC names are built only when a known list exists, so they can be proposed
            // only if that list names them explicitly.
            return this.BuildMacAlgorithms(defaultAlgorithms, this.knownMacAlgorithmsArray != null);
        }

        private string[] BuildMacAlgorithms(string defaultAlgorithms, bool includeTruncated)
        {
            if (defaultAlgorithms == null)
                defaultAlgorithms = string.Empty;

            string attr = defaultAlgorithms;

            List<string> macAlgorithms = new List<string>();

            // When the default list passed in mentions chacha20-poly1305, the encrypt-then-MAC
            // names are left out. Example: with such a string and SHA-256 enabled, only
            // hmac-sha2-256 is added for SHA-256, without its etm variant.
            bool noEtmEncryptionFlags = attr.IndexOf("chacha20-poly1305", StringComparison.Ordinal) >= 0;

            // Names are appended in preference order: the SHA-256 pair, the SHA-512 pair, SHA-1,
            // then MD5 and the truncated forms. Each flag test needs every bit of that flag set in
            // MacAlgorithm.
            if (this.IsSetMacAlg(SshMacAlgorithm.SHA256) && HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256))
            {
                if (!noEtmEncryptionFlags)
                    macAlgorithms.Add("hmac-sha2-256-etm@openssh.com");
                macAlgorithms.Add("hmac-sha2-256");
            }

            if (this.IsSetMacAlg(SshMacAlgorithm.SHA512) && HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA512))
            {
                if (!noEtmEncryptionFlags)
                    macAlgorithms.Add("hmac-sha2-512-etm@openssh.com");
                macAlgorithms.Add("hmac-sha2-512");
            }

            if (this.IsSetMacAlg(SshMacAlgorithm.SHA1))
                macAlgorithms.Add("hmac-sha1");

            // MD5 and truncated names are added only while przdo.nlgdm.xmtxv is false; when it is
            // true, the list holds at most the SHA-2 and SHA-1 names.
            if (!przdo.nlgdm.xmtxv)
            {
                if (this.IsSetMacAlg(SshMacAlgorithm.MD5))
                    macAlgorithms.Add("hmac-md5");

                if (includeTruncated)
                {
                    if (this.IsSetMacAlg(SshMacAlgorithm.SHA1))
                        macAlgorithms.Add("hmac-sha1-96");

                    if (this.IsSetMacAlg(SshMacAlgorithm.MD5))
                        macAlgorithms.Add("hmac-md5-96");
                }
            }

            // With a known list, the result follows that list's order and drops every built name
            // the list does not contain.
            macAlgorithms = OrderAlgorithms(macAlgorithms, this.knownMacAlgorithmsArray);

            return macAlgorithms.ToArray();
        }

        private bool IsSetMacAlg(SshMacAlgorithm flag)
        {
            // True only when every bit of flag is set in the supported mask.
            return (this.supportedMacAlgorithms & flag) == flag;
        }

        internal string[] ComputeSupportedCiphers()
        {
            // Returns one of two fixed AES-CTR lists chosen by AlternateCipherOrder, regardless of
            // the encryption flags and runtime support; the alternate order moves aes256-ctr from
            // first to last.
            if (!this.alternateCipherOrder)
            {
                return new string[]
                    {
                        "aes256-ctr",
                        "aes192-ctr",
                        "aes128-ctr"
                    };
            }

            return new string[]
                    {
                        "aes192-ctr",
                        "aes128-ctr",
                        "aes256-ctr"
                    };
        }

        /// <summary>
        /// Gets or sets the supported encryption algorithms.
        /// </summary>
        [DefaultValue(encryptionFlags)]
        public SshEncryptionAlgorithm EncryptionAlgorithm
        {
            get
            {
                return this.supportedSshEncryptionAlgorithms;
            }

            set
            {
                this.CheckCanWrite();

                if (value == 0)
                    throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                this.supportedSshEncryptionAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the known encryption algorithm names.
        /// </summary>
        public string[] GetKnownEncryptionAlgorithms()
        {
            return this.knownEncryptionAlgorithmsArray == null ? (string[])null : (string[])this.knownEncryptionAlgorithmsArray.Clone();
        }

        /// <summary>
        /// Sets the known encryption algorithm names.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If non-null, only the listed algorithms are used, in the order given.
        /// </para>
        /// </remarks>
        /// <param name="algorithmNames">
        /// Algorithm names array.
        /// If null or empty, the known names are cleared.
        /// </param>
        public void SetKnownEncryptionAlgorithms(params string[] algorithmNames)
        {
            this.CheckCanWrite();

            this.knownEncryptionAlgorithmsArray = (algorithmNames == null || algorithmNames.Length == 0) ? null : (string[])algorithmNames.Clone();
        }

        /// <summary>
        /// Gets all encryption algorithm names.
        /// </summary>
        public static string[] GetAllEncryptionAlgorithms()
        {
            // Uses a fresh instance with every algorithm and cipher mode flag set and no known
            // list, so the result reflects only runtime support and the global checks. The plain
            // arcfour name is omitted because it needs a known list.
            return new SshSupport() { EncryptionAlgorithm = SshEncryptionAlgorithm.Any, CipherModes = SshCipherModes.Any }.ComputeEncryptionAlgorithms(null);
        }

        internal string[] ComputeEncryptionAlgorithms(string defaultAlgorithms)
        {
            if (defaultAlgorithms == null)
                defaultAlgorithms = string.Empty;

            string attr = defaultAlgorithms;

            List<string> encryptionAlgorithms = new List<string>();

            // A family counts as enabled only if its flag is set here and the przdo.rshtq.frlht
            // check passes for its symmetric algorithm. These booleans are captured once and read
            // by the delegates below.
            bool aesEnabled = this.IsSetEnc(SshEncryptionAlgorithm.AES) && przdo.rshtq.frlht(SymmetricKeyAlgorithmId.AES);
            bool tripleDesEnabled = this.IsSetEnc(SshEncryptionAlgorithm.TripleDES) && przdo.rshtq.frlht(SymmetricKeyAlgorithmId.TripleDES);
            bool twofishEnabled = this.IsSetEnc(SshEncryptionAlgorithm.Twofish) && przdo.rshtq.frlht(SymmetricKeyAlgorithmId.Twofish);
            bool blowfishEnabled = this.IsSetEnc(SshEncryptionAlgorithm.Blowfish) && przdo.rshtq.frlht(SymmetricKeyAlgorithmId.Blowfish);
            bool rc4Enabled = this.IsSetEnc(SshEncryptionAlgorithm.RC4) && przdo.rshtq.frlht(SymmetricKeyAlgorithmId.ArcFour);
            // Under a FIPS-only policy, CTR stays enabled only if the policy's AES-CTR option is set
            // (nlgdm.degyg, its ForceAesCtr option).
            bool ctrModeEnabled = this.IsSetCipherMode(SshCipherModes.CTR) && (!przdo.nlgdm.xmtxv || przdo.nlgdm.degyg);
            // CBC and AEAD depend only on their CipherModes bits; each mode test needs all bits of
            // its flag set.
            bool cbcModeEnabled = this.IsSetCipherMode(SshCipherModes.CBC);
            bool aeadModeEnabled = this.IsSetCipherMode(SshCipherModes.AEAD);
            // AES-GCM names additionally need AEAD mode and the przdo.lfrzj.zsgdy check with
            // arguments 16 and 16.
            bool gcmSupport = aeadModeEnabled && przdo.lfrzj.zsgdy(16, 16);

            #region Build list

            // ChaCha20-Poly1305 heads the list when AEAD mode and its flag are set and
            // przdo.nlgdm.xmtxv is false; the mode-group order chosen below does not move it.
            if (aeadModeEnabled && this.IsSetEnc(SshEncryptionAlgorithm.Chacha20Poly1305) && !przdo.nlgdm.xmtxv)
                encryptionAlgorithms.Add("chacha20-poly1305@openssh.com");

            // The group builders are delegates, so the branch below can call them in different
            // orders; a builder adds nothing when its mode or algorithm is off.
            System.Action addCtr = delegate()
                {
                    if (!ctrModeEnabled)
                        return;

                    if (aesEnabled)
                        encryptionAlgorithms.AddRange(new string[]
                    {
                        "aes256-ctr",
                        "aes192-ctr",
                        "aes128-ctr"
                    });

                    if (tripleDesEnabled)
                        encryptionAlgorithms.AddRange(new string[] { "3des-ctr" });

                    if (twofishEnabled)
                    {
                        encryptionAlgorithms.AddRange(new string[]
                    {
                        "twofish256-ctr",
                        "twofish192-ctr",
                        "twofish128-ctr"
                    });
                    }

                    if (blowfishEnabled)
                        encryptionAlgorithms.AddRange(new string[] { "blowfish-ctr" });
                };

            System.Action addGcm = delegate()
                {
                    if (gcmSupport && aesEnabled)
                    {
                        encryptionAlgorithms.AddRange(new string[]
                    {
                        "aes256-gcm@openssh.com",
                        "aes128-gcm@openssh.com"
                    });
                    }
                };

            System.Action addCbc = delegate()
                {
                    if (!cbcModeEnabled)
                        return;

                    if (aesEnabled)
                        encryptionAlgorithms.AddRange(new string[]
                    {
                        "aes256-cbc",
                        "aes192-cbc",
                        "aes128-cbc"
                    });

                    if (tripleDesEnabled)
                        encryptionAlgorithms.AddRange(new string[] { "3des-cbc" });

                    if (twofishEnabled)
                    {
                        encryptionAlgorithms.AddRange(new string[]
                    {
                        "twofish256-cbc",
                        "twofish-cbc",
                        "twofish192-cbc",
                        "twofish128-cbc"
                    });
                    }

                    if (blowfishEnabled)
                    {
                        encryptionAlgorithms.AddRange(new string[]
                    {
                        "blowfish-cbc"
                    });
                    }
                };

            System.Action addArcfour = delegate()
                {
                    if (rc4Enabled)
                    {
                        encryptionAlgorithms.Add("arcfour256");
                        encryptionAlgorithms.Add("arcfour128");

                        // The unsized arcfour name is added only while a known list exists, so it
                        // can be proposed only when that list names it.
                        if (this.knownEncryptionAlgorithmsArray != null)
                            encryptionAlgorithms.Add("arcfour");
                    }
                };

            // Mode groups follow what defaultAlgorithms mentions. Any -cbc name puts CBC first,
            // then CTR, then GCM. Otherwise 3des or arcfour puts CTR first, then CBC, then GCM.
            // Otherwise the order is GCM, CTR, CBC. The tests are ordinal and case-sensitive.
            // Example: null gives aes256-gcm and aes128-gcm before aes256-ctr when AES and all
            // modes are enabled.
            if (attr.IndexOf("-cbc", StringComparison.Ordinal) >= 0)
            {
                addCbc();
                addCtr();
                addGcm();
            }
            else if (attr.IndexOf("3des", StringComparison.Ordinal) >= 0 || attr.IndexOf("arcfour", StringComparison.Ordinal) >= 0)
            {
                addCtr();
                addCbc();
                addGcm();
            }
            else
            {
                addGcm();
                addCtr();
                addCbc();
            }

            // RC4 names always come last, after every mode group, whichever order the branch above
            // chose.
            addArcfour();

            #endregion

            // A known list replaces the built order with its own and drops names it does not
            // contain; a name in it that was not built is simply skipped.
            encryptionAlgorithms = OrderAlgorithms(encryptionAlgorithms, this.knownEncryptionAlgorithmsArray);

            return encryptionAlgorithms.ToArray();
        }

        private bool IsSetEnc(SshEncryptionAlgorithm flag)
        {
            return (this.supportedSshEncryptionAlgorithms & flag) == flag;
        }

        private bool IsSetCipherMode(SshCipherModes flag)
        {
            return (this.cipherModes & flag) == flag;
        }

        /// <summary>
        /// Gets or sets the allowed cipher modes.
        /// </summary>
        public SshCipherModes CipherModes
        {
            get
            {
                return this.cipherModes;
            }

            set
            {
                this.CheckCanWrite();

                if (value == 0)
                    throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                this.cipherModes = value;
            }
        }

        /// <summary>
        /// Gets or sets the compression setting.
        /// </summary>
        public SshCompression CompressionAlgorithm
        {
            get
            {
                return this.compression;
            }

            set
            {
                this.CheckCanWrite();

                if (value == 0)
                    throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                this.compression = value;
            }
        }

        /// <summary>
        /// Gets or sets the supported key exchange algorithms.
        /// </summary>
        [DefaultValue(keyExchangeFlags)]
        public SshKeyExchangeAlgorithm KeyExchangeAlgorithm
        {
            get
            {
                return this.supportedKeyExchangeAlgorithms;
            }

            set
            {
                this.CheckCanWrite();

                if (value == 0)
                    throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                this.supportedKeyExchangeAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the known key exchange algorithm names.
        /// </summary>
        public string[] GetKnownKeyExchangeAlgorithms()
        {
            return this.knownKeyExchangeAlgorithmsArray == null ? (string[])null : (string[])this.knownKeyExchangeAlgorithmsArray.Clone();
        }

        /// <summary>
        /// Sets the known key exchange algorithm names.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If non-null, only the listed algorithms are used, in the order given.
        /// </para>
        /// </remarks>
        /// <param name="algorithmNames">
        /// Key exchange algorithm names array.
        /// If null or empty, the known names are cleared.
        /// </param>
        public void SetKnownKeyExchangeAlgorithms(params string[] algorithmNames)
        {
            this.CheckCanWrite();

            this.knownKeyExchangeAlgorithmsArray = (algorithmNames == null || algorithmNames.Length == 0) ? null : (string[])algorithmNames.Clone();
        }

        /// <summary>
        /// Inclusive at both ends; BuildKeyExchangeAlgorithms keeps a fixed-size group only when
        /// its size lies between the minimum and the runtime maximum. Example: IsBetween(1024,
        /// 2048, 4096) is true, and IsBetween(3072, 2048, 4096) is false.
        /// </summary>
        private static bool IsBetween(int start, int number, int upper)
        {
            if (start <= number && number <= upper)
                return true;
            return false;
        }

        /// <summary>
        /// Gets all key exchange algorithm names.
        /// </summary>
        public static string[] GetAllKeyExchangeAlgorithms()
        {
            // Passes no indicators, so only real key exchange names are returned, in built order
            // and with no known list.
            return new SshSupport() { KeyExchangeAlgorithm = SshKeyExchangeAlgorithm.Any }.BuildKeyExchangeAlgorithms(null, null);
        }

        internal string[] ComputeKeyExchangeMethods(string remoteInfo)
        {
            // The client extension indicator is left out when negotiation is off or remoteInfo
            // contains "strict". The strict client indicator is always passed and is appended only
            // while StrictKeyExchange is true.
            bool addExtensionInfo = this.noExtensionNegotiation ? false : !StringHelper.Contains(remoteInfo, "strict", StringComparison.Ordinal);

            return this.BuildKeyExchangeAlgorithms(addExtensionInfo ? "ext-info-c" : null, "kex-strict-c-v00@openssh.com");
        }

        internal string[] ComputeServerKeyExchangeMethods()
        {
            // The server side uses the server variants of both indicators and looks at no remote
            // string.
            return this.BuildKeyExchangeAlgorithms(this.noExtensionNegotiation ? null : "ext-info-s", "kex-strict-s-v00@openssh.com");
        }

        private string[] BuildKeyExchangeAlgorithms(string extensionIndicator, string strictKexIndicator)
        {
            List<string> keyExchangeAlgorithms = new List<string>();

            bool isSHA256Avail = HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256);
            bool isSHA384Avail = HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA384);
            bool isSHA512Avail = HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA512);

            // minBits is the configured minimum. maxBits starts at 2048 and is raised to the
            // largest of 8192, 6144, 4096 and 3072 that the runtime supports for Diffie-Hellman.
            // Example: 6144 supported but not 8192 gives maxBits 6144, so group18 (8192) is
            // dropped while group17 stays.
            int minBits = this.minDHBits;
            int maxBits = 2048;

            if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 8192))
                maxBits = 8192;
            else if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 6144))
                maxBits = 6144;
            else if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 4096))
                maxBits = 4096;
            else if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.DiffieHellman, null, 3072))
                maxBits = 3072;

            #region Build list

            // Curve-based names need SHA-256 for curve25519, nistp256 and secp256k1, SHA-384 for
            // nistp384 and SHA-512 for nistp521, plus runtime support for the curve.
            if (isSHA256Avail)
            {
                if (this.IsSetKey(SshKeyExchangeAlgorithm.Curve25519) && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "curve25519", 0))
                {
                    keyExchangeAlgorithms.Add("curve25519-sha256");
                    keyExchangeAlgorithms.Add("curve25519-sha256@libssh.org");
                }

                if (this.IsSetKey(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "nistp256", 0))
                    keyExchangeAlgorithms.Add("ecdh-sha2-nistp256");

                if (this.IsSetKey(SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "secp256k1", 0))
                    keyExchangeAlgorithms.Add("ecdh-sha2-secp256k1");
            }

            if (isSHA384Avail && this.IsSetKey(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "nistp384", 0))
                keyExchangeAlgorithms.Add("ecdh-sha2-nistp384");

            if (isSHA512Avail && this.IsSetKey(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDH, "nistp521", 0))
                keyExchangeAlgorithms.Add("ecdh-sha2-nistp521");

            if (isSHA256Avail)
            {
                if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
                    keyExchangeAlgorithms.Add("diffie-hellman-group-exchange-sha256");

                // Fixed-size groups are filtered by IsBetween against the bounds computed above;
                // group exchange names carry no size and are added on their flag alone.
                if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && IsBetween(minBits, 2048, maxBits))
                    keyExchangeAlgorithms.Add("diffie-hellman-group14-sha256");
            }

            if (isSHA512Avail)
            {
                // One flag covers the four SHA-512 groups of sizes 3072, 4096, 6144 and 8192.
                // Example: MinDiffieHellmanGroupExchangeKeySize 4096 with maxBits 8192 adds
                // group16, group17 and group18 but not group15.
                if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBetween(minBits, 3072, maxBits))
                    keyExchangeAlgorithms.Add("diffie-hellman-group15-sha512");

                if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBetween(minBits, 4096, maxBits))
                    keyExchangeAlgorithms.Add("diffie-hellman-group16-sha512");

                if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBetween(minBits, 6144, maxBits))
                    keyExchangeAlgorithms.Add("diffie-hellman-group17-sha512");

                if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBetween(minBits, 8192, maxBits))
                    keyExchangeAlgorithms.Add("diffie-hellman-group18-sha512");
            }

            if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
                keyExchangeAlgorithms.Add("diffie-hellman-group-exchange-sha1");

            if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && IsBetween(minBits, 2048, maxBits))
                keyExchangeAlgorithms.Add("diffie-hellman-group14-sha1");

            // group1 is added only if the minimum is at most 1024 and its flag is set; the default
            // key exchange mask does not include that flag.
            if (this.IsSetKey(SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && IsBetween(minBits, 1024, maxBits))
                keyExchangeAlgorithms.Add("diffie-hellman-group1-sha1");
            #endregion

            keyExchangeAlgorithms = OrderAlgorithms(keyExchangeAlgorithms, this.knownKeyExchangeAlgorithmsArray);

            // Indicators are appended after OrderAlgorithms, so a known list that does not name
            // them cannot remove them, and they come after every real algorithm.
            if (extensionIndicator != null)
                keyExchangeAlgorithms.Add(extensionIndicator);

            if (this.strictKeyExchange && strictKexIndicator != null)
                keyExchangeAlgorithms.Add(strictKexIndicator);

            return keyExchangeAlgorithms.ToArray();
        }

        /// <summary>
        /// With a null order, the input list is returned unchanged. Otherwise the result walks
        /// order and keeps each name that algorithms contains, so names found only in algorithms
        /// are dropped and a name repeated in order appears that many times. Example: algorithms
        /// [a, b, c] and order [c, x, a] give [c, a]; no match gives an empty list.
        /// </summary>
        private static List<string> OrderAlgorithms(List<string> algorithms, string[] order)
        {
            if (order == null)
                return algorithms;

            List<string> result = new List<string>();
            foreach (string name in order)
            {
                if (algorithms.Contains(name))
                    result.Add(name);
            }

            return result;
        }

        private bool IsSetKey(SshKeyExchangeAlgorithm flag)
        {
            return (this.supportedKeyExchangeAlgorithms & flag) == flag;
        }

        /// <summary>
        /// Gets or sets the supported host key algorithms.
        /// </summary>
        [DefaultValue(hostKeyFlags)]
        public SshHostKeyAlgorithm HostKeyAlgorithm
        {
            get
            {
                return this.supportedHostKeyAlgorithms;
            }

            set
            {
                this.CheckCanWrite();

                if (value == 0)
                    throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                this.supportedHostKeyAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the known host key algorithm names.
        /// </summary>
        public string[] GetKnownHostKeyAlgorithms()
        {
            return this.knownHostKeyAlgorithmsArray == null ? (string[])null : (string[])this.knownHostKeyAlgorithmsArray.Clone();
        }

        /// <summary>
        /// Sets known host key algorithm names.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If non-null, only the listed algorithms are used, in the order given.
        /// </para>
        /// </remarks>
        public void SetKnownHostKeyAlgorithms(params string[] algorithmNames)
        {
            this.CheckCanWrite();
            this.knownHostKeyAlgorithmsArray = (algorithmNames == null || algorithmNames.Length == 0) ? null : (string[])algorithmNames.Clone();
        }

        /// <summary>
        /// Gets or sets the default host key algorithm.
        /// </summary>
        public SshHostKeyAlgorithm DefaultHostKey
        {
            get
            {
                return this.hostKeyAlgorithm;
            }

            set
            {
                this.CheckCanWrite();

                // Only the values listed below are stored. None throws with the same message used
                // for zero masks, and any other value throws an invalid-algorithm message.
                switch (value)
                {
                    case SshHostKeyAlgorithm.None:
                        throw new ArgumentException(Resources.Gentleware.GetString("GContent54708"), nameof(value));

                    case SshHostKeyAlgorithm.RSA:
                    case SshHostKeyAlgorithm.DSS:
                    case SshHostKeyAlgorithm.Certificate:
                    case SshHostKeyAlgorithm.ED25519:

                    case SshHostKeyAlgorithm.ECDsaNistP256:
                    case SshHostKeyAlgorithm.ECDsaNistP384:
                    case SshHostKeyAlgorithm.ECDsaNistP521:
                    case SshHostKeyAlgorithm.ECDsaSecp256k1:
                        break;

                    default:
                        throw new ArgumentException(Resources.Gentleware.GetString("InvalidSpecifiedAlgorithmName"), nameof(value));
                }

                this.hostKeyAlgorithm = value;
            }
        }

        internal string[] ComputeHostKeyAlgorithms(
            SshHostKeyAlgorithm hostKeys,
            SshHostKeyAlgorithm signatures, int rsaKeysize = 4096)
        {
            // The base order comes from AllSupportedHostKeyAlgorithms; rsaKeysize only decides
            // whether the ssh-rsa-sha2-256 certificate entry is present, which needs 2048 or more.
            List<Tuple<string, SshHostKeyAlgorithm>> supportedHostKeys = AllSupportedHostKeyAlgorithms(true, rsaKeysize);

            List<string> temp = new List<string>();
            int idx = 0;

            foreach (Tuple<string, SshHostKeyAlgorithm> keyFlag in supportedHostKeys)
            {
                string name = keyFlag.Item1;
                SshHostKeyAlgorithm flag = keyFlag.Item2;

                // A plain entry needs every bit of its flag present in hostKeys. A certificate
                // entry is checked against signatures, using its flag with the Certificate bit
                // removed. Example: an entry tagged RSA plus Certificate needs RSA set in
                // signatures.
                if ((flag & SshHostKeyAlgorithm.Certificate) == 0)
                {
                    if ((hostKeys & flag) != flag)
                        continue;
                }
                else
                {
                    SshHostKeyAlgorithm certifiedKeyFlag = flag & ~SshHostKeyAlgorithm.Certificate;
                    if ((signatures & certifiedKeyFlag) != certifiedKeyFlag)
                        continue;
                }

                // The entry's full flag, including the Certificate bit, must also be enabled in
                // HostKeyAlgorithm.
                if (!this.IsSetHostKey(flag))
                    continue;

                // Entries whose flag equals DefaultHostKey exactly move to the front, and the
                // running idx keeps their relative order; all others follow in base order.
                // Example: with the default RSA, rsa-sha2-512, rsa-sha2-256 and ssh-rsa are among
                // the names moved ahead.
                if (flag == this.hostKeyAlgorithm)
                    temp.Insert(idx++, name);
                else
                    temp.Add(name);
            }

            // A known list then replaces this ordering entirely, including the DefaultHostKey
            // promotion.
            temp = OrderAlgorithms(temp, this.knownHostKeyAlgorithmsArray);

            return temp.ToArray();
        }

        public static string[] GetAllSupportedHostKeyAlgorithms()
        {
            // Returns names only and uses the default rsaKeySize of 4096, so every RSA entry that
            // passes the hash checks is present; this instance's settings play no part.
            List<Tuple<string, SshHostKeyAlgorithm>> supportedHostKeys = AllSupportedHostKeyAlgorithms(true);

            List<string> temp = new List<string>();
            foreach (Tuple<string, SshHostKeyAlgorithm> t in supportedHostKeys)
            {
                temp.Add(t.Item1);
            }

            return temp.ToArray();
        }

        /// <summary>
        /// Builds the base preference order as name and flag pairs, and later steps treat list
        /// position as priority; ssh-rsa and ssh-dss come last. With checkHashAlgorithms false,
        /// every hash-dependent entry is skipped.
        /// </summary>
        private static List<Tuple<string, SshHostKeyAlgorithm>> AllSupportedHostKeyAlgorithms(bool checkHashAlgorithms, int rsaKeySize = 4096)
        {
            bool bsha256 = checkHashAlgorithms && HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256);
            bool bsha384 = checkHashAlgorithms && HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA384);
            bool bsha512 = checkHashAlgorithms && HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA512);

            var supportedHostKeys = new List<Tuple<string, SshHostKeyAlgorithm>>();
            if (bsha256)
            {
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("rsa-sha2-512", SshHostKeyAlgorithm.RSA));
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("rsa-sha2-256", SshHostKeyAlgorithm.RSA));
            }
            if (bsha512)
            {
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("rsa-sha2-256-cert-v01@openssh.com", SshHostKeyAlgorithm.RSA));
            }
            if (bsha256)
            {
                // Added only for an RSA key size of at least 2048; FilterHostKey passes 0 for keys
                // without a certificate, which drops this entry.
                if (rsaKeySize >= 2048)
                    supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-rsa-sha2-256-cert-v01@openssh.com", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));

                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-rsa-sha2-512-cert-v01@openssh.com", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
            }

            supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-rsa-cert-v01@openssh.com", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
            supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-dss-cert-v01@openssh.com", SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate));

            // ED25519
            if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.EdDsa, "ed25519", 0))
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-ed25519", SshHostKeyAlgorithm.ED25519));

            // ECDsa
            if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "nistp256", 0))
            {
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp256", SshHostKeyAlgorithm.ECDsaNistP256));
                if (bsha256)
                    supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp256-cert-v01@openssh.com", SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate));
            }

            if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "nistp384", 0))
            {
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp384", SshHostKeyAlgorithm.ECDsaNistP384));
                if (bsha384)
                    supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp384-cert-v01@openssh.com", SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate));
            }

            if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "nistp521", 0))
            {
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp521", SshHostKeyAlgorithm.ECDsaNistP521));
                if (bsha512)
                    supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp521-cert-v01@openssh.com", SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate));
            }

            if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.ECDsa, "secp256k1", 0))
            {
                supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-secp256k1", SshHostKeyAlgorithm.ECDsaSecp256k1));
            }

            supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-rsa", SshHostKeyAlgorithm.RSA));
            supportedHostKeys.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-dss", SshHostKeyAlgorithm.DSS));

            return supportedHostKeys;
        }

        private bool IsSetHostKey(SshHostKeyAlgorithm flag)
        {
            return (this.supportedHostKeyAlgorithms & flag) == flag;
        }

        /// <summary>
        /// Picks the single host key algorithm name to use for key. Without a certificate, the
        /// key's own flag is used. With one, flag becomes Certificate and certificateKeyFlag
        /// records the certified key type. Candidates pass through the ordering rules below and the
        /// first acceptable one is returned; otherwise a fixed name per type is returned, or null.
        /// </summary>
        internal string FilterHostKey(IHostKeyContext key, string[] proposedNames)
        {
            SshHostKeyAlgorithm flag = key.KeyAlgorithm;
            SshHostKeyAlgorithm certificateKeyFlag = SshHostKeyAlgorithm.None;
            HostKeyCertificate certificate = key.Certificate;
            int rsaKeySize = 0;

            if (certificate != null)
            {
                flag = SshHostKeyAlgorithm.Certificate;

                // A certificate over any key type other than DSA, RSA or ECDsa returns null at
                // once. An ECDsa curve name not matched below leaves certificateKeyFlag at None,
                // and then the final fallback returns null.
                switch (certificate.voalp)
                {
                    case KeyAlgorithm.DSA:
                        certificateKeyFlag = SshHostKeyAlgorithm.DSS;
                        break;

                    case KeyAlgorithm.RSA:
                        certificateKeyFlag = SshHostKeyAlgorithm.RSA;
                        rsaKeySize = certificate.gbeoe();
                        break;

                    case KeyAlgorithm.ECDsa:
                        switch (przdo.jhege.zkkey(certificate.lwaog()))
                        {
                            case "nistp256":
                                certificateKeyFlag = SshHostKeyAlgorithm.ECDsaNistP256;
                                break;
                            case "nistp384":
                                certificateKeyFlag = SshHostKeyAlgorithm.ECDsaNistP384;
                                break;
                            case "nistp521":
                                certificateKeyFlag = SshHostKeyAlgorithm.ECDsaNistP521;
                                break;
                            case "secp256k1":
                                certificateKeyFlag = SshHostKeyAlgorithm.ECDsaSecp256k1;
                                break;
                        }
                        break;

                    default:
                        return null;
                }
            }

            List<string> proposed;

            // Without a required list, candidates are limited to this key's type, then reordered
            // to follow proposedNames, and names not in proposedNames are dropped. With a required
            // list, every supported name is a candidate, the key type is ignored, and the required
            // list sets both order and membership.
            if (this.requiredHostKeyAlgs == null)
            {
                proposed = new List<string>(this.ComputeHostKeyAlgorithms(flag, certificateKeyFlag, rsaKeySize));
                proposed = OrderAlgorithms(proposed, proposedNames);
            }
            else
            {
                proposed = new List<string>(GetAllSupportedHostKeyAlgorithms());
                proposed = OrderAlgorithms(proposed, this.requiredHostKeyAlgs);
            }

            // ssh-rsa is never taken from the candidates and can only come from the fallback; the
            // rsa-sha2-256 certificate name is skipped for keys under 768 bits. Example: take an
            // RSA key, no required list, SHA-256 available and RSA enabled. proposedNames
            // [ssh-rsa, rsa-sha2-256] gives candidates [ssh-rsa, rsa-sha2-256] and returns
            // rsa-sha2-256. With [ssh-rsa] alone, the loop finds nothing and the fallback returns
            // ssh-rsa.
            foreach (string name in proposed)
            {
                if (name == "ssh-rsa")
                    continue;

                if (name == "rsa-sha2-256-cert-v01@openssh.com" && key.KeySize < 768)
                    continue;

                return name;
            }

            // Used when no candidate was accepted: a fixed name per key type, and for certificates
            // per certified type; a secp256k1 certificate and any unmatched case return null.
            switch (flag)
            {
                case SshHostKeyAlgorithm.RSA:
                    return "ssh-rsa";
                case SshHostKeyAlgorithm.DSS:
                    return "ssh-dss";
                case SshHostKeyAlgorithm.ED25519:
                    return "ssh-ed25519";
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    return "ecdsa-sha2-nistp256";
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    return "ecdsa-sha2-nistp384";
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    return "ecdsa-sha2-nistp521";
                case SshHostKeyAlgorithm.ECDsaSecp256k1:
                    return "ecdsa-sha2-secp256k1";
                case SshHostKeyAlgorithm.Certificate:
                    switch (certificateKeyFlag)
                    {
                        case SshHostKeyAlgorithm.RSA:
                            return "ssh-rsa-cert-v01@openssh.com";
                        case SshHostKeyAlgorithm.DSS:
                            return "ssh-dss-cert-v01@openssh.com";
                        case SshHostKeyAlgorithm.ECDsaNistP256:
                            return "ecdsa-sha2-nistp256-cert-v01@openssh.com";
                        case SshHostKeyAlgorithm.ECDsaNistP384:
                            return "ecdsa-sha2-nistp384-cert-v01@openssh.com";
                        case SshHostKeyAlgorithm.ECDsaNistP521:
                            return "ecdsa-sha2-nistp521-cert-v01@openssh.com";
                    }

                    return null;
                default:
                    return null;
            }
        }

        public void SetRequiredHostKeyAlgorithms(params string[] algorithmNames)
        {
            this.CheckCanWrite();
            // Same null-for-empty rule as the known lists; a non-null list changes the results of
            // FilterHostKey and ComputeRequiredKeyAlgorithms.
            this.requiredHostKeyAlgs = (algorithmNames == null || algorithmNames.Length == 0) ? null : (string[])algorithmNames.Clone();
        }

        public string[] GetRequiredHostKeyAlgorithms()
        {
            return this.requiredHostKeyAlgs == null ? (string[])null : (string[])this.requiredHostKeyAlgs.Clone();
        }

        internal string[] ComputeRequiredKeyAlgorithms()
        {
            string[] allSupportedAlgorithms = GetAllSupportedHostKeyAlgorithms();

            if (this.requiredHostKeyAlgs == null)
                return allSupportedAlgorithms;

            List<string> supportedAndRequired = new List<string>();

            // Keeps the required list's order and drops names not supported at runtime. Example:
            // required [ssh-ed25519, foo] gives [ssh-ed25519] when Ed25519 is supported, and an
            // empty array when it is not.
            foreach (string suppAlg in this.requiredHostKeyAlgs)
            {
                if (allSupportedAlgorithms.Contains(suppAlg))
                    supportedAndRequired.Add(suppAlg);
            }

            return supportedAndRequired.ToArray();
        }

        /// <summary>
        /// Minimal Diffie-Hellman group exchange key size.
        /// </summary>
        /// <remarks>
        /// Default value is 1024. Allowed range is 512 to 16384.
        /// </remarks>
        public int MinDiffieHellmanGroupExchangeKeySize
        {
            get
            {
                return this.minDHBits;
            }

            set
            {
                // Bounds are inclusive: 512 and 16384 are accepted, while 511 and 16385 throw.
                if (value < 512 || value > 16384)
                    throw new ArgumentOutOfRangeException(nameof(value), value, Resources.Gentleware.GetString("SshMinDhgExchangeKeySize"));

                this.minDHBits = value;
            }
        }

        /// <summary>
        /// Maximal Diffie-Hellman group exchange key size.
        /// </summary>
        /// <remarks>
        /// Default value is 4096. Allowed range is 512 to 16384.
        /// </remarks>
        public int MaxDiffieHellmanGroupExchangeKeySize
        {
            get
            {
                return this.maxDHBits;
            }

            set
            {
                if (value < 512 || value > 16384)
                    throw new ArgumentOutOfRangeException(nameof(value), value, Resources.Gentleware.GetString("SshMinDhgExchangeKeySize"));

                this.maxDHBits = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the alternate order of supported ciphers is used.
        /// </summary>
        public bool AlternateCipherOrder
        {
            get
            {
                return this.alternateCipherOrder;
            }
            set
            {
                this.alternateCipherOrder = value;
            }
        }

        /// <summary>
        /// Gets or sets RSA blob size used to compute first half when computing the signature blob for RSA.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Allowed range is 0 to 9. Default value is 5.
        /// </para>
        /// </remarks>
        public int RsaBlobSizeFirstHalf
        {
            get
            {
                return this.rsaBlobSizeFirstHalf;
            }

            set
            {
                int min = 0;
                int max = 9;

                // Inclusive range 0 to 9; within this class the value is only validated, stored
                // and copied by Clone.
                if (value < min || value > max)
                    throw new ArgumentOutOfRangeException(nameof(value), value, Resources.Gentleware.GetString("SshRsaBlobSizeError"));

                this.rsaBlobSizeFirstHalf = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the strict key exchange indicator is proposed.
        /// </summary>
        public bool StrictKeyExchange
        {
            get
            {
                return this.strictKeyExchange;
            }
            set
            {
                this.strictKeyExchange = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that overrides the result of the server version check.
        /// </summary>
        public bool? VersionCheckOverride
        {
            get
            {
                return this.versionCheckOverride;
            }
            set
            {
                this.versionCheckOverride = value;
            }
        }

        internal bool CheckVersionHintString(string name, SshParameters remote)
        {
            // A set override short-circuits every check below, including the scans of the remote
            // algorithm lists.
            if (this.versionCheckOverride.HasValue)
                return this.versionCheckOverride.Value;

            bool result = true;

            // These three markers reject the name outright; only when none of them matches is the
            // _2.6. check reached.
            if (name.IndexOf("_2.9.5", StringComparison.Ordinal) >= 0)
            {
                result = false;
            }
            else if (name.IndexOf("_2.9.1", StringComparison.Ordinal) >= 0)
            {
                result = false;
            }
            else if (name.IndexOf("_2.9.6", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                result = false;
            }
            else if (name.Length >= 9)
            {
                // Only the "_2.6." branch reads a single character, eight positions after the
                // match, and accepts digits 2 to 4. The Length >= 9 test guards the string length
                // as a whole, and the index test that offset.
                int index = name.IndexOf("_2.6.", StringComparison.Ordinal);
                if (index >= 0 && index + 8 < name.Length)
                {
                    int digit = name[index + 8] - '0';
                    if (digit < 2 || digit > 4)
                        result = false;
                }
            }

            if (!result)
                return result;

            // A name that survived the checks above and contains _2.8. is accepted without
            // scanning the remote lists.
            if (name.IndexOf("_2.8.", StringComparison.Ordinal) >= 0)
                return result;

            // Otherwise the name is rejected as soon as a remote key exchange or host key name
            // contains rsa-sha2-256, or a client-to-server MAC name contains ext-info-c. All tests
            // are ordinal substring matches, and true is returned only when nothing matched.
            foreach (string ku in remote.KexAlgorithms)
            {
                if (ku.IndexOf("rsa-sha2-256", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }

            foreach (string kh in remote.ServerHostKeyAlgorithms)
            {
                if (kh.IndexOf("rsa-sha2-256", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }

            foreach (string mac in remote.MacClientToServer)
            {
                if (mac.IndexOf("ext-info-c", StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }

            return result;
        }

        internal int ComputeSendingThreshold(int size, string peerAnswer)
        {
            // The strict server indicator in peerAnswer raises the threshold to at least 2097152.
            // Example: size 32768 gives 2097152, while 3000000 is returned unchanged; without the
            // indicator, size is returned as is.
            if (peerAnswer.IndexOf("kex-strict-s-v00@openssh.com", StringComparison.Ordinal) >= 0)
            {
                return Math.Max(size, 2097152);
            }

            return size;
        }

        internal int ComputeMultiSendingSize(string extNegotiation)
        {
            // With big-packet-support, the configured threshold is capped at 32768. Example: the
            // default 129024 becomes 32768, while 4096 stays 4096.
            if (extNegotiation.IndexOf("big-packet-support", StringComparison.Ordinal) >= 0)
            {
                return Math.Min(this.multipartSendingThreshold, 32768);
            }

            return this.multipartSendingThreshold;
        }

        /// <summary>
        /// Gets or sets the multi-part sending threshold in bytes.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Default value is 129024 (0x1F800).
        /// The minimal value is 4096 and the maximal value is 131072.
        /// </para>
        /// </remarks>
        public int MultipartSendingThreshold
        {
            get
            {
                return this.multipartSendingThreshold;
            }
            set
            {
                const int min = 4096;     // 2 ^ 12
                const int max = 131072;   // 2 ^ 17

                if (value < min || value > max)
                    throw new ArgumentOutOfRangeException(nameof(value), value, Resources.Gentleware.GetString("SshMultipartSendSetValueError"));

                this.multipartSendingThreshold = value;
            }
        }

        /// <summary>
        /// Gets or sets the authentication retry delay. NULL is the default value.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Allowed values are null, -1, 0 and values of at least 1000 milliseconds.
        /// </para>
        /// </remarks>
        public int? AuthenticationRetryDelay
        {
            get
            {
                return this.authenticationRetryDelay;
            }
            set
            {
                // Comparisons with a null int? are false, so null passes. Example: 500 and -2
                // throw, while -1, 0 and 1000 are stored.
                if (value < -1 || (value > 0 && value < 1000))
                    throw new ArgumentOutOfRangeException(nameof(value), value, Resources.Gentleware.GetString("SshAuthenticationRetryDelayError"));

                this.authenticationRetryDelay = value;
            }
        }

        internal Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform> AesCtrFactory
        {
            get
            {
                return this.aesCtrFactory;
            }

            set
            {
                this.aesCtrFactory = value;
            }
        }

        /// <summary>
        /// Explicit interface implementation, so these options are reachable only through an
        /// IConfigurationProvider reference; unknown names throw InvalidOperationException.
        /// </summary>
        object IConfigurationProvider.GetOption(string name)
        {
            switch (name)
            {
                case ExtensionNegotiationKey:
                    return !this.noExtensionNegotiation;

                case ClientKeyAlgorithmsKey:
                    // Returns the stored array itself, not a copy.
                    return this.requiredHostKeyAlgs;

                case SoftwareVersionKey:
                    return this.versionHint_ssh2;

                case AesCtrFactoryKey:
                    return this.AesCtrFactory;
            }

            throw new InvalidOperationException(Resources.Gentleware.GetString("InternalStructureUnexpected"));
        }

        void IConfigurationProvider.SetOption(string name, object value)
        {
            switch (name)
            {
                case ExtensionNegotiationKey:
                    // Only a boxed true enables extension negotiation; false, null or any non-bool
                    // value turns it off.
                    this.noExtensionNegotiation = ((value is bool) && (bool)value) ? false : true;
                    break;

                case ClientKeyAlgorithmsKey:
                    // Non-array values become null. Unlike SetRequiredHostKeyAlgorithms, the array
                    // is stored without a copy and an empty one stays non-null. FilterHostKey then
                    // has no candidates and falls back to a fixed name.
                    this.requiredHostKeyAlgs = value as string[];
                    break;

                case SoftwareVersionKey:
                    // Non-string values store null, which restores the default version string.
                    this.versionHint_ssh2 = value as string;
                    break;

                case AesCtrFactoryKey:
                    var aesCtrFactory = value as Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform>;

                    // For a delegate of the expected type, the assembly declaring its target
                    // method is passed to przdo.nlgdm.mjsgy before the field is set. A non-null
                    // value of any other type throws ArgumentException, and null clears the
                    // factory.
                    if (aesCtrFactory != null)
                        przdo.nlgdm.mjsgy(
                            aesCtrFactory.Method.DeclaringType.Assembly);

                    if (value != null && aesCtrFactory == null)
                        throw new ArgumentException(Resources.Gentleware.GetString("InvalidSecurityFactory"));

                    this.AesCtrFactory = aesCtrFactory;
                    break;

                default:
                    throw new InvalidOperationException(Resources.Gentleware.GetString("InternalStructureUnexpected"));
            }
        }

        /// <summary>
        /// Gets or sets the client software version string that is sent to the server on connection.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The property by default contains implementation-related version string.
        /// </para>
        /// </remarks>
        public string SoftwareVersion
        {
            get
            {
                return this.GetVersionHintString();
            }
            // Assigning null restores the default string through GetVersionHintString.
            set
            {
                this.versionHint_ssh2 = value;
            }
        }

        private string GetVersionHintString()
        {
            return this.versionHint_ssh2 ?? GetDefaultVersionHintString();
        }

        internal string GetVersionString()
        {
            // Example: SoftwareVersion set to MyClient_1.0 gives SSH-2.0-MyClient_1.0.
            return "SSH-2.0-" + this.GetVersionHintString();
        }

        private static string GetDefaultVersionHintString()
        {
            int versionBuild = przdo.xrpcj.bpiwb(typeof(SshSupport).Assembly).Build;
            // The default is built from this assembly's build number plus a resource suffix.
            return "Rebex.SSH_" + versionBuild.ToString() + Resources.Gentleware.GetString("GContent54964");
        }
    }
}
