/*
 * Holds the algorithm choices and protocol limits for SSH sessions and turns them into ordered
 * lists of SSH protocol algorithm names for negotiation. Flag properties choose which MAC, cipher,
 * key exchange and host key families may be used. The Get/Build…Names methods combine those flags
 * with run-time availability checks and, for some lists, substring tests on the remote version
 * string to produce a default preference order. ApplyCustomOrder can then replace that order with
 * a caller's list, keeping only names the default build produced. AsReadOnly returns a frozen copy
 * whose guarded setters throw, and the rnste interface exposes a few extra options through string
 * keys.
 */
namespace briletia {
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using Rebex.Net;
    using Rebex.Security.Cryptography;
    using ComponentModel = System.ComponentModel;


    /// <summary>
    /// Represents the algorithm preferences and protocol limits used by SSH sessions.
    /// </summary>
    public class SshAlgorithmSettings : rnste
    {
        /// <summary>
        /// These flag sets serve both as the initial field values below and as the DefaultValue
        /// attributes on the matching properties, so editing one constant changes both.
        /// </summary>
        private const SshEncryptionAlgorithm DefaultEncryptionAlgorithms = SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305;
        private const SshHostKeyAlgorithm DefaultHostKeyAlgorithms = SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.ECDsaNistP256;
        private const SshKeyExchangeAlgorithm DefaultKeyExchangeAlgorithms = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
        private const SshMacAlgorithm DefaultMacAlgorithms = SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512;

        private const string ExtensionNegotiationKey = "ExtensionNegotiation";
        private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";
        private const string SoftwareVersionKey = "SoftwareVersion";
        private const string AesCtrFactoryKey = "AesCtrFactory";

        /// <summary>
        /// Set only on the copy returned by AsReadOnly; Clone does not copy it, so every clone
        /// starts writable.
        /// </summary>
        private bool isReadOnly;
        /// <summary>
        /// Each names array holds a custom ordering for one list; null means the built default
        /// order is used. The public Set… methods store a copy and never store an empty array.
        /// </summary>
        private string[] macAlgorithmNames;
        private string[] encryptionAlgorithmNames;
        private string[] keyExchangeAlgorithmNames;
        private string[] hostKeyAlgorithmNames;
        private string[] clientKeyAlgorithmNames;
        private bool compression;
        /// <summary>
        /// Null lets IsExtendedModeUsable decide from the remote version and the peer's algorithm
        /// lists; a value overrides that check.
        /// </summary>
        private bool? useExtendedMode;
        /// <summary>
        /// Stored as the inverse of the keyed "extension negotiation" option, so the default false
        /// means the extension name is announced during key exchange.
        /// </summary>
        private bool extensionNegotiationDisabled;
        /// <summary>
        /// Null makes GetVersionString build its default text from the build number.
        /// </summary>
        private string softwareVersion;
        private int? replyTimeout;
        /// <summary>
        /// Set and read through the AesCtrFactory property and the rnste keyed accessors.
        /// </summary>
        private Func<bool, byte[], byte[], ICryptoTransform> aesCtrFactory;

        private SshMacAlgorithm macAlgorithms = DefaultMacAlgorithms;
        private SshEncryptionAlgorithm encryptionAlgorithms = DefaultEncryptionAlgorithms;
        private SshKeyExchangeAlgorithm keyExchangeAlgorithms = DefaultKeyExchangeAlgorithms;
        private SshHostKeyAlgorithm hostKeyAlgorithms = DefaultHostKeyAlgorithms;
        /// <summary>
        /// Only an entry whose flags equal this value exactly is moved to the front by
        /// GetHostKeyAlgorithmNames.
        /// </summary>
        private SshHostKeyAlgorithm preferredHostKeyAlgorithm = SshHostKeyAlgorithm.RSA;
        private int compressionLevel = 5;
        private gfmik encryptionModes = gfmik.iyytj;
        private qmwqr sessionOptions = qmwqr.gjple;
        /// <summary>
        /// Lower bound compared with each fixed Diffie-Hellman group size when the key exchange
        /// list is built; groups smaller than this are left out.
        /// </summary>
        private int minimumGroupSize = 1024;
        private int minimumPublicKeySize = 1023;
        /// <summary>
        /// When true, a marker name is appended to the key exchange list after any custom ordering.
        /// </summary>
        private bool strictKeyExchange = true;
        /// <summary>
        /// Lies inside the 4096–131072 range the MaximumPacketSize setter enforces.
        /// </summary>
        private int maximumPacketSize = 129024;

        /// <summary>
        /// Creates a writable copy of these settings.
        /// </summary>
        public SshAlgorithmSettings Clone()
        {
            // The object initializer writes fields directly, so no setter validation or
            // EnsureWritable check runs; the names arrays are shared by reference with the source,
            // and the Set… methods replace those arrays rather than changing them in place.
            return new SshAlgorithmSettings()
            {
                macAlgorithms = this.macAlgorithms,
                macAlgorithmNames = this.macAlgorithmNames,
                encryptionAlgorithms = this.encryptionAlgorithms,
                encryptionAlgorithmNames = this.encryptionAlgorithmNames,
                keyExchangeAlgorithms = this.keyExchangeAlgorithms,
                keyExchangeAlgorithmNames = this.keyExchangeAlgorithmNames,
                hostKeyAlgorithms = this.hostKeyAlgorithms,
                hostKeyAlgorithmNames = this.hostKeyAlgorithmNames,
                preferredHostKeyAlgorithm = this.preferredHostKeyAlgorithm,
                clientKeyAlgorithmNames = this.clientKeyAlgorithmNames,
                compression = this.compression,
                compressionLevel = this.compressionLevel,
                encryptionModes = this.encryptionModes,
                sessionOptions = this.sessionOptions,
                minimumGroupSize = this.minimumGroupSize,
                minimumPublicKeySize = this.minimumPublicKeySize,
                extensionNegotiationDisabled = this.extensionNegotiationDisabled,
                strictKeyExchange = this.strictKeyExchange,
                softwareVersion = this.softwareVersion,
                useExtendedMode = this.useExtendedMode,
                maximumPacketSize = this.maximumPacketSize,
                AesCtrFactory = this.AesCtrFactory,
                replyTimeout = this.replyTimeout
            };
        }

        /// <summary>
        /// Used to hand out a frozen snapshot; the original instance stays writable, and later
        /// changes to it do not reach the copy.
        /// </summary>
        internal SshAlgorithmSettings AsReadOnly()
        {
            SshAlgorithmSettings copy = this.Clone();
            // The flag is set after Clone has filled every field, so the initializer's direct
            // field writes are not blocked.
            copy.isReadOnly = true;
            return copy;
        }

        /// <summary>
        /// Guarded setters call this before any validation or assignment, so a read-only instance
        /// throws without any field being changed.
        /// </summary>
        private void EnsureWritable()
        {
            if (this.isReadOnly)
            {
                throw new InvalidOperationException(global::fb.fq(31966));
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
        /// Exact, case-sensitive match against a fixed list; null returns false. The names matched
        /// are the same lookups the builders emit for the MD5 and legacy SHA1 MAC entries, the
        /// Blowfish CBC cipher, the RC4 ciphers and the Group1 SHA1 key exchange.
        /// </summary>
        internal static bool IsWeakAlgorithm(string name)
        {
            if (name == null)
            {
                return false;
            }

            return name == global::fb.fq(795)
                || name == global::fb.fq(1063)
                || name == global::fb.fq(826)
                || name == global::fb.fq(813)
                || name == global::fb.fq(1096)
                || name == global::fb.fq(1095)
                || name == global::fb.fq(1106)
                || name == global::fb.fq(29267);
        }

        /// <summary>
        /// Exact match against a fixed list; null returns false. The names matched are the same
        /// lookups used for the Curve25519 and NIST ECDH key exchange entries and the three plain
        /// ECDSA host key entries.
        /// </summary>
        internal static bool IsEllipticCurveAlgorithm(string name)
        {
            if (name == null)
            {
                return false;
            }

            return name == global::fb.fq(29694)
                || name == global::fb.fq(29672)
                || name == global::fb.fq(29518)
                || name == global::fb.fq(29499)
                || name == global::fb.fq(29460)
                || name == global::fb.fq(29894)
                || name == global::fb.fq(29874)
                || name == global::fb.fq(29870);
        }

        /// <summary>
        /// Gets or sets the set of MAC algorithms allowed in future sessions.
        /// </summary>
        /// <remarks>
        /// Setting the value to <see cref="SshMacAlgorithm.None"/> throws an exception.
        /// </remarks>
        [ComponentModel.DefaultValue(DefaultMacAlgorithms)]
        public SshMacAlgorithm MacAlgorithms
        {
            get
            {
                return this.macAlgorithms;
            }
            set
            {
                this.EnsureWritable();
                // Only an empty flag set is rejected; a non-empty set can still produce an empty
                // name list if none of its algorithms is available at run time.
                if (value == 0)
                {
                    throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
                }
                else
                {
                    this.macAlgorithms = value;
                }
            }
        }

        /// <summary>
        /// Gets a list of custom ordering of MAC algorithms names for use in future sessions.
        /// </summary>
        /// <value>Null if no custom ordering is set.</value>
        public string[] GetMacAlgorithms()
        {
            if (this.macAlgorithmNames == null)
            {
                return null;
            }
            // A copy is returned so callers cannot alter the stored ordering through the array
            // they receive.
            return (string[])(this.macAlgorithmNames.Clone());
        }

        /// <summary>
        /// Specifies the exact list of MAC algorithm names, ordered by precedence.
        /// Passing <c>null</c> or an empty list restores the default behavior.
        /// </summary>
        /// <param name="algorithms">The exact list of SSH protocol algorithm names, ordered by precedence.</param>
        public void SetMacAlgorithms(params string[] algorithms)
        {
            this.EnsureWritable();
            // Null and zero-length input both reset to the built default order.
            if ((algorithms == null) || (algorithms.Length == 0))
            {
                this.macAlgorithmNames = null;
            }
            else
            {
                // The caller's array is copied, so changing it afterwards does not alter these
                // settings.
                this.macAlgorithmNames = (string[])(algorithms.Clone());
            }
        }

        /// <summary>
        /// Provides the full list of available MAC algorithm names for use in <see cref="SetMacAlgorithms"/>.
        /// </summary>
        public static string[] GetAvailableMacAlgorithms()
        {
            // A throwaway instance with every MAC flag set and includeLegacy true, so the legacy
            // names are listed too. No custom order is applied, but the result still depends on
            // the run-time hash checks and on vvjts.fttlk.
            return new SshAlgorithmSettings() { MacAlgorithms = SshMacAlgorithm.Any }.BuildMacAlgorithmNames(null, true);
        }

        internal string[] GetMacAlgorithmNames(string remoteVersion)
        {
            // Legacy names are built only when a custom order exists, and ApplyCustomOrder then
            // keeps only the names that order lists, so a legacy name is offered only if the
            // caller named it explicitly.
            return this.BuildMacAlgorithmNames(remoteVersion, this.macAlgorithmNames != null);
        }

        private string[] BuildMacAlgorithmNames(string remoteVersion, bool includeLegacy)
        {
            // A null version becomes empty so the substring test below finds no match and the peer
            // is treated as unrestricted.
            if (remoteVersion == null)
            {
                remoteVersion = string.Empty;
            }

            List<string> macs = new List<string>();
            // For a matching peer, the first name of each SHA-2 pair is left out. With the default
            // flags, both hashes available, vvjts.fttlk false and no custom order, an unrestricted
            // peer gets five names (two SHA-256, two SHA-512, one SHA-1) and a restricted peer
            // gets three.
            bool isRestrictedPeer = remoteVersion.IndexOf(global::fb.fq(31887), StringComparison.Ordinal) >= 0;
            // Each SHA-2 pair needs both its flag and a working hash implementation reported by
            // qxkey.hclek; SHA1 below has no such run-time check.
            if (this.IsMacEnabled(SshMacAlgorithm.SHA256) && qxkey.hclek(HashingAlgorithmId.SHA256))
            {
                if (!isRestrictedPeer)
                {
                    macs.Add(global::fb.fq(994));
                }

                macs.Add(global::fb.fq(782));
            }

            if (this.IsMacEnabled(SshMacAlgorithm.SHA512) && qxkey.hclek(HashingAlgorithmId.SHA512))
            {
                if (!isRestrictedPeer)
                {
                    macs.Add(global::fb.fq(960));
                }

                macs.Add(global::fb.fq(1020));
            }

            if (this.IsMacEnabled(SshMacAlgorithm.SHA1))
            {
                macs.Add(global::fb.fq(785));
            }

            // When vvjts.fttlk is true, every MD5 and legacy entry is skipped regardless of flags
            // or custom order.
            if (!vvjts.fttlk)
            {
                if (this.IsMacEnabled(SshMacAlgorithm.MD5))
                {
                    macs.Add(global::fb.fq(826));
                }

                if (includeLegacy)
                {
                    if (this.IsMacEnabled(SshMacAlgorithm.SHA1))
                    {
                        macs.Add(global::fb.fq(795));
                    }

                    if (this.IsMacEnabled(SshMacAlgorithm.MD5))
                    {
                        macs.Add(global::fb.fq(813));
                    }
                }
            }

            // Runs last, so a custom order can reorder and drop names but cannot add any the steps
            // above did not produce.
            macs = ApplyCustomOrder(macs, this.macAlgorithmNames);
            return macs.ToArray();
        }

        /// <summary>
        /// True only if every bit of the argument is set; for a single-flag argument this is a
        /// plain membership test.
        /// </summary>
        private bool IsMacEnabled(SshMacAlgorithm algorithm)
        {
            return (this.macAlgorithms & algorithm) == algorithm;
        }

        /// <summary>
        /// Returns the compression method names in the order of preference.
        /// </summary>
        internal string[] GetCompressionAlgorithms()
        {
            // Both branches return the same three names and differ only in which comes first, so
            // the peer can still choose any of them; turning Compression on moves the first name
            // of this list to the end.
            if (!this.compression)
            {
                return new string[] {
                        global::fb.fq(7082),
                        global::fb.fq(27658),
                        global::fb.fq(27889)};
            }

            return new string[] {
                    global::fb.fq(27658),
                    global::fb.fq(27889),
                    global::fb.fq(7082)};
        }

        /// <summary>
        /// Gets or sets the set of encryption algorithms allowed in future sessions.
        /// </summary>
        /// <remarks>
        /// Setting the value to none throws an exception.
        /// </remarks>
        [ComponentModel.DefaultValue(DefaultEncryptionAlgorithms)]
        public SshEncryptionAlgorithm EncryptionAlgorithms
        {
            get
            {
                return this.encryptionAlgorithms;
            }
            set
            {
                this.EnsureWritable();
                if (value == 0)
                {
                    throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
                }
                else
                {
                    this.encryptionAlgorithms = value;
                }
            }
        }

        /// <summary>
        /// Gets a list of custom ordering of encryption algorithms names for use in future sessions.
        /// </summary>
        /// <value>Null if no custom ordering is set.</value>
        public string[] GetEncryptionAlgorithms()
        {
            if (this.encryptionAlgorithmNames == null)
            {
                return null;
            }
            return (string[])(this.encryptionAlgorithmNames.Clone());
        }

        /// <summary>
        /// Specifies the exact list of encryption algorithm names, ordered by precedence.
        /// Passing <c>null</c> or an empty list restores the default behavior.
        /// </summary>
        /// <param name="algorithms">The exact list of SSH protocol algorithm names, ordered by precedence.</param>
        public void SetEncryptionAlgorithms(params string[] algorithms)
        {
            this.EnsureWritable();
            if ((algorithms == null) || (algorithms.Length == 0))
            {
                this.encryptionAlgorithmNames = null;
            }
            else
            {
                this.encryptionAlgorithmNames = (string[])(algorithms.Clone());
            }
        }

        /// <summary>
        /// Provides the full list of available encryption algorithm names for use in <see cref="SetEncryptionAlgorithms"/>.
        /// </summary>
        public static string[] GetAvailableEncryptionAlgorithms()
        {
            // Uses the same mode set as the field default and a null remote version, so the order
            // is GCM, CTR, CBC, then RC4. With no custom order, the third RC4 name is never added
            // and does not appear here.
            return new SshAlgorithmSettings() { EncryptionAlgorithms = SshEncryptionAlgorithm.Any, EncryptionModes = gfmik.iyytj }.GetEncryptionAlgorithmNames(null);
        }

        internal string[] GetEncryptionAlgorithmNames(string remoteVersion)
        {
            if (remoteVersion == null)
            {
                remoteVersion = string.Empty;
            }

            List<string> cipherNames = new List<string>();
            // Each cipher family needs both its flag and run-time support reported by tmoeh.qfwgy;
            // the lambdas below only read these precomputed results.
            bool isAesAvailable = this.IsEncryptionEnabled(SshEncryptionAlgorithm.AES) && tmoeh.qfwgy(SymmetricKeyAlgorithmId.AES);
            bool isTripleDesAvailable = this.IsEncryptionEnabled(SshEncryptionAlgorithm.TripleDES) && tmoeh.qfwgy(SymmetricKeyAlgorithmId.TripleDES);
            bool isTwofishAvailable = this.IsEncryptionEnabled(SshEncryptionAlgorithm.Twofish) && tmoeh.qfwgy(SymmetricKeyAlgorithmId.Twofish);
            bool isBlowfishAvailable = this.IsEncryptionEnabled(SshEncryptionAlgorithm.Blowfish) && tmoeh.qfwgy(SymmetricKeyAlgorithmId.Blowfish);
            bool isArcFourAvailable = this.IsEncryptionEnabled(SshEncryptionAlgorithm.RC4) && tmoeh.qfwgy(SymmetricKeyAlgorithmId.ArcFour);
            // CTR needs its mode flag, and in addition either vvjts.fttlk must be false or
            // vvjts.albge true.
            bool useCtr = this.HasEncryptionMode(gfmik.xzwgz) && (!vvjts.fttlk || vvjts.albge);
            bool useCbc = this.HasEncryptionMode(gfmik.xpcye);
            bool useAead = this.HasEncryptionMode(gfmik.dnesg);
            // GCM needs the AEAD mode and a true result from jizab.pnrrm; ChaCha20-Poly1305
            // instead needs vvjts.fttlk to be false.
            bool useGcm = useAead && jizab.pnrrm();
            // Added before any ordering branch runs, so when enabled it leads every default cipher
            // list regardless of the remote version.
            if (useAead && this.IsEncryptionEnabled(SshEncryptionAlgorithm.Chacha20Poly1305) && !vvjts.fttlk)
            {
                cipherNames.Add(global::fb.fq(1158));
            }

            // The three groups are wrapped in delegates that capture the local flags and list, so
            // each version branch can call them in its own sequence without repeating the name
            // tables.
            Action addCtr = delegate() {
                if (useCtr)
                {
                    if (isAesAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(912),
                                global::fb.fq(901),
                                global::fb.fq(910)});
                    }

                    if (isTripleDesAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(934)});
                    }

                    if (isTwofishAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(1066),
                                global::fb.fq(1032),
                                global::fb.fq(1262)});
                    }

                    if (isBlowfishAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(1072)});
                    }
                }
            };
            Action addGcm = delegate() {
                if (useGcm && isAesAvailable)
                {
                    cipherNames.AddRange(new string[] {
                            global::fb.fq(1193),
                            global::fb.fq(1200)});
                }
            };
            Action addCbc = delegate() {
                if (useCbc)
                {
                    if (isAesAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(1139),
                                global::fb.fq(1124),
                                global::fb.fq(1129)});
                    }

                    if (isTripleDesAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(937)});
                    }

                    if (isTwofishAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(1051),
                                global::fb.fq(1273),
                                global::fb.fq(1247),
                                global::fb.fq(1228)});
                    }

                    if (isBlowfishAvailable)
                    {
                        cipherNames.AddRange(new string[] {
                                global::fb.fq(1063)});
                    }
                }
            };
            Action addArcFour = delegate() {
                if (isArcFourAvailable)
                {
                    cipherNames.Add(global::fb.fq(1095));
                    cipherNames.Add(global::fb.fq(1106));
                    // This third RC4 name is added only when a custom order exists, so
                    // ApplyCustomOrder keeps it only if the caller listed it.
                    if (this.encryptionAlgorithmNames != null)
                    {
                        cipherNames.Add(global::fb.fq(1096));
                    }
                }
            };
            // Ordinal substring tests on the remote version choose the group order: one marker
            // puts CBC first, two others put CTR first, and anything else, including an empty
            // version, gives GCM, CTR, CBC. For example, with only AES enabled and usable, all
            // three modes on and no marker, the list is two GCM, three CTR and three CBC names.
            if (remoteVersion.IndexOf(global::fb.fq(32115), StringComparison.Ordinal) >= 0)
            {
                addCbc();
                addCtr();
                addGcm();
            }
            else if (remoteVersion.IndexOf(global::fb.fq(32101), StringComparison.Ordinal) >= 0 || remoteVersion.IndexOf(global::fb.fq(32105), StringComparison.Ordinal) >= 0)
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

            // RC4 names come after every block cipher group in all three branches.
            addArcFour();
            // Applied after RC4 is added, so a custom order can also move RC4 names forward.
            cipherNames = ApplyCustomOrder(cipherNames, this.encryptionAlgorithmNames);
            return cipherNames.ToArray();
        }

        private bool IsEncryptionEnabled(SshEncryptionAlgorithm algorithm)
        {
            return (this.encryptionAlgorithms & algorithm) == algorithm;
        }

        private bool HasEncryptionMode(gfmik mode)
        {
            // True only when every bit of the mode argument is set in EncryptionModes.
            return (this.encryptionModes & mode) == mode;
        }

        /// <summary>
        /// Gets or sets the cipher modes allowed in future sessions.
        /// </summary>
        public gfmik EncryptionModes
        {
            get
            {
                return this.encryptionModes;
            }
            set
            {
                this.EnsureWritable();
                // As with the algorithm flags, only an empty mode set is rejected.
                if (value == 0)
                {
                    throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
                }
                else
                {
                    this.encryptionModes = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the session options.
        /// </summary>
        public qmwqr SessionOptions
        {
            get
            {
                return this.sessionOptions;
            }
            set
            {
                this.EnsureWritable();
                // Only an empty option set is rejected; any non-zero combination is stored as
                // given.
                if (value == 0)
                {
                    throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
                }
                else
                {
                    this.sessionOptions = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the set of key exchange algorithms allowed in future sessions.
        /// </summary>
        /// <remarks>
        /// Setting the value to none throws an exception.
        /// </remarks>
        [ComponentModel.DefaultValue(DefaultKeyExchangeAlgorithms)]
        public SshKeyExchangeAlgorithm KeyExchangeAlgorithms
        {
            get
            {
                return this.keyExchangeAlgorithms;
            }
            set
            {
                this.EnsureWritable();
                if (value == 0)
                {
                    throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
                }
                else
                {
                    this.keyExchangeAlgorithms = value;
                }
            }
        }

        /// <summary>
        /// Gets a list of custom ordering of key-exchange algorithms names for use in future sessions.
        /// </summary>
        /// <value>Null if no custom ordering is set.</value>
        public string[] GetKeyExchangeAlgorithms()
        {
            if (this.keyExchangeAlgorithmNames == null)
            {
                return null;
            }
            return (string[])(this.keyExchangeAlgorithmNames.Clone());
        }

        /// <summary>
        /// Specifies the exact list of key exchange algorithm names, ordered by precedence.
        /// Passing <c>null</c> or an empty list restores the default behavior.
        /// </summary>
        /// <param name="algorithms">The exact list of SSH protocol algorithm names, ordered by precedence.</param>
        public void SetKeyExchangeAlgorithms(params string[] algorithms)
        {
            this.EnsureWritable();
            if ((algorithms == null) || (algorithms.Length == 0))
            {
                this.keyExchangeAlgorithmNames = null;
            }
            else
            {
                this.keyExchangeAlgorithmNames = (string[])(algorithms.Clone());
            }
        }

        private static bool IsInRange(int minimum, int value, int maximum)
        {
            return minimum <= value && value <= maximum;
        }

        /// <summary>
        /// Provides the full list of available key-exchange algorithm names for use in <see cref="SetKeyExchangeAlgorithms"/>.
        /// </summary>
        public static string[] GetAvailableKeyExchangeAlgorithms()
        {
            // Built with discouraged curves included and with no extension or marker name, so the
            // result lists only real key exchange algorithms, which is what
            // SetKeyExchangeAlgorithms can match.
            return new SshAlgorithmSettings() { KeyExchangeAlgorithms = SshKeyExchangeAlgorithm.Any }.BuildKeyExchangeAlgorithmNames(true, null, null);
        }

        /// <summary>
        /// Client-side list: the extension name is announced unless negotiation is disabled or
        /// abihk.mibvb matches the remote version against a fixed marker.
        /// </summary>
        internal string[] GetKeyExchangeAlgorithmNames(bool includeDiscouraged, string remoteVersion)
        {
            bool announceExtension;
            if (this.extensionNegotiationDisabled)
            {
                announceExtension = false;
            }
            else
            {
                announceExtension = !abihk.mibvb(remoteVersion, global::fb.fq(32093), StringComparison.Ordinal);
            }

            // The client passes its own extension and marker names;
            // GetServerKeyExchangeAlgorithmNames passes different ones. Both are appended after
            // custom ordering, so a custom list cannot drop or reorder them.
            return this.BuildKeyExchangeAlgorithmNames(includeDiscouraged, announceExtension ? global::fb.fq(27705) : null, global::fb.fq(27671));
        }

        internal string[] GetServerKeyExchangeAlgorithmNames()
        {
            // The server-side list always includes discouraged curves and uses no remote version
            // check; only the disabled flag removes its extension name.
            return this.BuildKeyExchangeAlgorithmNames(true, this.extensionNegotiationDisabled ? null : global::fb.fq(27682), global::fb.fq(32065));
        }

        private string[] BuildKeyExchangeAlgorithmNames(bool includeDiscouraged, string extension, string marker)
        {
            List<string> algorithms = new List<string>();
            bool discouragedP256 = false;
            bool discouragedP384 = false;
            bool discouragedP521 = false;

            bool sha256 = qxkey.hclek(HashingAlgorithmId.SHA256);
            bool sha384 = qxkey.hclek(HashingAlgorithmId.SHA384);
            bool sha512 = qxkey.hclek(HashingAlgorithmId.SHA512);
            // Fixed groups are offered only when their size lies between MinimumGroupSize and the
            // largest size the DH provider accepts.
            int minKeySize = this.minimumGroupSize;
            // Starts at 2048 and is raised to the first of 8192, 6144, 4096 or 3072, checked from
            // the largest down, that hkvvq.dexsp accepts. For example, with a 4096 limit and the
            // default minimum of 1024, the 2048, 3072 and 4096 groups qualify and the 6144 and
            // 8192 groups are skipped.
            int maxKeySize = 2048;
            if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.DH, null, 8192))
            {
                maxKeySize = 8192;
            }
            else if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.DH, null, 6144))
            {
                maxKeySize = 6144;
            }
            else if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.DH, null, 4096))
            {
                maxKeySize = 4096;
            }
            else if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.DH, null, 3072))
            {
                maxKeySize = 3072;
            }

            if (sha256)
            {
                // Curve25519 needs SHA-256 and an ECDH provider for its curve; when both hold, two
                // names are added.
                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.Curve25519) && hkvvq.dexsp(AsymmetricKeyAlgorithmId.ECDH, global::fb.fq(29568), 0))
                {
                    algorithms.Add(global::fb.fq(29694));
                    algorithms.Add(global::fb.fq(29672));
                }

                // When CheckCurve reports the curve as discouraged, it is not added here; its flag
                // is remembered so it can be appended later, behind the Diffie-Hellman entries.
                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && CheckCurve(AsymmetricKeyAlgorithmId.ECDH, global::fb.fq(29647), 0, out discouragedP256))
                {
                    algorithms.Add(global::fb.fq(29518));
                }

                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) && hkvvq.dexsp(AsymmetricKeyAlgorithmId.ECDH, global::fb.fq(29597), 0))
                {
                    algorithms.Add(global::fb.fq(29441));
                }
            }

            if (sha384 && this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && CheckCurve(AsymmetricKeyAlgorithmId.ECDH, global::fb.fq(29627), 0, out discouragedP384))
            {
                algorithms.Add(global::fb.fq(29499));
            }

            if (sha512 && this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && CheckCurve(AsymmetricKeyAlgorithmId.ECDH, global::fb.fq(29614), 0, out discouragedP521))
            {
                algorithms.Add(global::fb.fq(29460));
            }

            if (sha256)
            {
                // Group exchange has no size check here because the group size is negotiated
                // during that exchange rather than fixed.
                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
                {
                    algorithms.Add(global::fb.fq(29539));
                }

                // The 2048-bit group is dropped when MinimumGroupSize is above 2048, for example
                // at 3072.
                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && IsInRange(minKeySize, 2048, maxKeySize))
                {
                    algorithms.Add(global::fb.fq(29224));
                }
            }

            if (sha512)
            {
                // Each larger fixed group is tested separately against the same range, so only the
                // sizes between the minimum and the provider limit are offered.
                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minKeySize, 3072, maxKeySize))
                {
                    algorithms.Add(global::fb.fq(29198));
                }

                if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minKeySize, 4096, maxKeySize))
                {
                    algorithms.Add(global::fb.fq(29420));
                }

                if (sha512 && this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minKeySize, 6144, maxKeySize))
                {
                    algorithms.Add(global::fb.fq(29378));
                }

                if (sha512 && this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minKeySize, 8192, maxKeySize))
                {
                    algorithms.Add(global::fb.fq(29344));
                }
            }

            // The SHA1 group exchange entry depends only on its flag, not on any hash availability
            // check.
            if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
            {
                algorithms.Add(global::fb.fq(29318));
            }

            // The 2048-bit SHA1 group uses the same range test as the SHA-256 2048-bit group.
            if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && IsInRange(minKeySize, 2048, maxKeySize))
            {
                algorithms.Add(global::fb.fq(29236));
            }

            // Discouraged curves are placed after every preferred Diffie-Hellman entry but ahead
            // of Group1, and only when the caller asks for them.
            if (includeDiscouraged)
            {
                if (discouragedP256)
                {
                    algorithms.Add(global::fb.fq(29518));
                }

                if (discouragedP384)
                {
                    algorithms.Add(global::fb.fq(29499));
                }

                if (discouragedP521)
                {
                    algorithms.Add(global::fb.fq(29460));
                }
            }

            // Group1 is last and needs its flag, which is not in the defaults, plus a minimum of
            // at most 1024.
            if (this.IsKeyExchangeEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && IsInRange(minKeySize, 1024, maxKeySize))
            {
                algorithms.Add(global::fb.fq(29267));
            }

            algorithms = ApplyCustomOrder(algorithms, this.keyExchangeAlgorithmNames);
            // The extension name is added only when a caller passed one, after ordering, so it
            // always comes after the real algorithms.
            if (extension != null)
            {
                algorithms.Add(extension);
            }

            // The marker follows the extension name and is added only when StrictKeyExchange is
            // true and the caller passed a marker.
            if (this.strictKeyExchange && marker != null)
            {
                algorithms.Add(marker);
            }

            return algorithms.ToArray();
        }

        /// <summary>
        /// Reduces the provider's result to two values: Supported gives true with discouraged
        /// false, Discouraged gives false with discouraged true, and any other result gives false
        /// for both.
        /// </summary>
        private static bool CheckCurve(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize, out bool discouraged)
        {
            rbhuq result = hkvvq.micsg(algorithm, curve, keySize);
            if (result == rbhuq.Supported)
            {
                discouraged = false;
                return true;
            }

            if (result == rbhuq.Discouraged)
            {
                discouraged = true;
                return false;
            }

            discouraged = false;
            return false;
        }

        /// <summary>
        /// With a null order the same list instance is returned unchanged. Otherwise the result
        /// follows customOrder, keeps only names present in items, drops every item the order omits
        /// and ignores unknown names. A name listed twice is kept twice: items [a, b, c] with order
        /// [c, x, a, c] give [c, a, c]. Matching is exact and case-sensitive.
        /// </summary>
        private static List<string> ApplyCustomOrder(List<string> items, string[] customOrder)
        {
            if (customOrder == null)
            {
                return items;
            }

            List<string> orderedItems = new List<string>();
            foreach (string algorithm in customOrder)
            {
                if (items.Contains(algorithm))
                {
                    orderedItems.Add(algorithm);
                }
            }

            return orderedItems;
        }

        private bool IsKeyExchangeEnabled(SshKeyExchangeAlgorithm algorithm)
        {
            // True only if every bit of the argument is set in KeyExchangeAlgorithms.
            return (this.keyExchangeAlgorithms & algorithm) == algorithm;
        }

        /// <summary>
        /// Gets or sets the set of server host key algorithms allowed in future sessions.
        /// </summary>
        /// <remarks>
        /// Setting the value to <see cref="SshHostKeyAlgorithm.None"/> throws an exception.
        /// </remarks>
        [ComponentModel.DefaultValue(DefaultHostKeyAlgorithms)]
        public SshHostKeyAlgorithm HostKeyAlgorithms
        {
            get
            {
                return this.hostKeyAlgorithms;
            }
            set
            {
                this.EnsureWritable();
                // Only an empty flag set is rejected; each flag is later checked against the entry
                // flags in GetHostKeyAlgorithmNames.
                if (value == 0)
                {
                    throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
                }
                else
                {
                    this.hostKeyAlgorithms = value;
                }
            }
        }

        /// <summary>
        /// Gets a list of custom ordering of host key algorithms names for use in future sessions.
        /// </summary>
        /// <value>Null if no custom ordering is set.</value>
        public string[] GetHostKeyAlgorithms()
        {
            if (this.hostKeyAlgorithmNames == null)
            {
                return null;
            }
            return (string[])(this.hostKeyAlgorithmNames.Clone());
        }

        /// <summary>
        /// Specifies the exact list of host key algorithm names, ordered by precedence.
        /// Passing <c>null</c> or an empty list restores the default behavior.
        /// </summary>
        /// <param name="algorithms">The exact list of SSH protocol algorithm names, ordered by precedence.</param>
        public void SetHostKeyAlgorithms(params string[] algorithms)
        {
            this.EnsureWritable();
            if ((algorithms == null) || (algorithms.Length == 0))
            {
                this.hostKeyAlgorithmNames = null;
            }
            else
            {
                this.hostKeyAlgorithmNames = (string[])(algorithms.Clone());
            }
        }

        /// <summary>Gets or sets the single host key algorithm that is offered first.</summary>
        /// <value>
        ///   <para>The default value is <see cref="SshHostKeyAlgorithm.RSA" />.</para>
        /// </value>
        public SshHostKeyAlgorithm PreferredHostKeyAlgorithm
        {
            get
            {
                return this.preferredHostKeyAlgorithm;
            }
            set
            {
                this.EnsureWritable();
                // Only single known values pass; None and any other value, including combinations
                // such as RSA with DSS, throw with two different messages.
                switch (value)
                {
                    case SshHostKeyAlgorithm.None:
                        throw new ArgumentException(global::fb.fq(31890), global::fb.fq(4182));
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
                        throw new ArgumentException(global::fb.fq(32036), global::fb.fq(4182));
                }

                this.preferredHostKeyAlgorithm = value;
            }
        }

        /// <summary>
        /// Filters the supported entries to those matching the key and the enabled flags. Plain
        /// entries must fit keyAlgorithms, and certificate entries must fit certifiedKeyAlgorithms
        /// once their Certificate bit is removed. Entries equal to PreferredHostKeyAlgorithm move
        /// to the front in their original relative order. keySize is passed on and decides whether
        /// one RSA certificate name is included.
        /// </summary>
        internal string[] GetHostKeyAlgorithmNames(SshHostKeyAlgorithm keyAlgorithms, SshHostKeyAlgorithm certifiedKeyAlgorithms, int keySize = 4096)
        {
            List<Tuple<string, SshHostKeyAlgorithm>> supported = GetSupportedHostKeyAlgorithms(true, keySize);
            List<string> algorithms = new List<string>();
            int preferredCount = 0;
            foreach (Tuple<string, SshHostKeyAlgorithm> item in supported)
            {
                string name = item.Item1;
                SshHostKeyAlgorithm hostKeyType = item.Item2;
                if ((hostKeyType & SshHostKeyAlgorithm.Certificate) == 0)
                {
                    // A plain entry is skipped unless every bit of its type is in keyAlgorithms.
                    if ((keyAlgorithms & hostKeyType) != hostKeyType)
                    {
                        continue;
                    }
                }
                else
                {
                    // The certificate bit is removed so the remaining key type can be compared
                    // with the certified key algorithms.
                    SshHostKeyAlgorithm hostKeyTypeExcCert = hostKeyType & ~SshHostKeyAlgorithm.Certificate;
                    if ((certifiedKeyAlgorithms & hostKeyTypeExcCert) != hostKeyTypeExcCert)
                    {
                        continue;
                    }
                }

                // This tests the full entry flags, so a certificate entry also needs the
                // Certificate flag enabled in HostKeyAlgorithms.
                if (!this.IsHostKeyEnabled(hostKeyType))
                {
                    continue;
                }

                // The match must be exact; certificate entries carry both the Certificate bit and
                // a key bit, so they never equal a single preferred value and keep their place.
                if (hostKeyType == this.preferredHostKeyAlgorithm)
                {
                    // preferredCount inserts each match after earlier matches, so if RSA is
                    // preferred, the three SHA-2 RSA names move to the front in their original
                    // order.
                    algorithms.Insert(preferredCount, name);
                    preferredCount++;
                }
                else
                {
                    algorithms.Add(name);
                }
            }

            // A custom host key order is applied after the preferred entries are moved, so it
            // overrides that preference.
            algorithms = ApplyCustomOrder(algorithms, this.hostKeyAlgorithmNames);
            return algorithms.ToArray();
        }

        /// <summary>
        /// Provides the full list of available host key algorithm names for use in <see cref="SetHostKeyAlgorithms"/>.
        /// </summary>
        public static string[] GetAvailableHostKeyAlgorithms()
        {
            // Lists every supported name for a 4096-bit key without checking any enabled flags, so
            // the result depends only on run-time availability.
            List<Tuple<string, SshHostKeyAlgorithm>> supported = GetSupportedHostKeyAlgorithms(true, 4096);
            List<string> algorithms = new List<string>();
            foreach (Tuple<string, SshHostKeyAlgorithm> item in supported)
            {
                algorithms.Add(item.Item1);
            }

            return algorithms.ToArray();
        }

        /// <summary>
        /// The order of this list is the default preference: SHA-2 RSA signatures, then certificate
        /// types, ED25519, ECDSA curves, and plain RSA and DSS last. Entries with SHA-2 signatures
        /// depend on hash availability, and curve entries on hkvvq.dexsp.
        /// </summary>
        private static List<Tuple<string, SshHostKeyAlgorithm>> GetSupportedHostKeyAlgorithms(bool useSha2, int keySize = 4096)
        {
            bool sha256 = useSha2 ? qxkey.hclek(HashingAlgorithmId.SHA256) : false;
            bool sha384 = useSha2 ? qxkey.hclek(HashingAlgorithmId.SHA384) : false;
            bool sha512 = useSha2 ? qxkey.hclek(HashingAlgorithmId.SHA512) : false;
            List<Tuple<string, SshHostKeyAlgorithm>> algorithms = new List<Tuple<string, SshHostKeyAlgorithm>>();
            if (sha256)
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(27443), SshHostKeyAlgorithm.RSA));
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(27482), SshHostKeyAlgorithm.RSA));
            }

            if (sha512)
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(27430), SshHostKeyAlgorithm.RSA));
            }

            if (sha256)
            {
                // One RSA certificate name is included only for keys of at least 2048 bits.
                if (keySize >= 2048)
                {
                    algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29812), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
                }

                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29762), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
            }

            // These two certificate names are added without any hash check.
            algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29794), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
            algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29778), SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate));

            if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.EdDsa, global::fb.fq(32004), 0))
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29906), SshHostKeyAlgorithm.ED25519));
            }

            if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.ECDsa, global::fb.fq(29647), 0))
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29894), SshHostKeyAlgorithm.ECDsaNistP256));
                // Each ECDSA certificate name needs the hash that matches its curve: SHA-256 for
                // P-256, SHA-384 for P-384 and SHA-512 for P-521.
                if (sha256)
                {
                    algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29731), SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP256));
                }
            }

            if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.ECDsa, global::fb.fq(29627), 0))
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29874), SshHostKeyAlgorithm.ECDsaNistP384));
                if (sha384)
                {
                    algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29700), SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP384));
                }
            }

            if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.ECDsa, global::fb.fq(29614), 0))
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29870), SshHostKeyAlgorithm.ECDsaNistP521));
                if (sha512)
                {
                    algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29945), SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP521));
                }
            }

            if (hkvvq.dexsp(AsymmetricKeyAlgorithmId.ECDsa, global::fb.fq(29597), 0))
            {
                algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(29850), SshHostKeyAlgorithm.ECDsaSecp256k1));
            }

            // Plain RSA and DSS come last; SelectClientKeyAlgorithm skips this RSA name in its
            // search and returns it only as a fallback.
            algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(27498), SshHostKeyAlgorithm.RSA));
            algorithms.Add(new Tuple<string, SshHostKeyAlgorithm>(global::fb.fq(27474), SshHostKeyAlgorithm.DSS));
            return algorithms;
        }

        private bool IsHostKeyEnabled(SshHostKeyAlgorithm algorithm)
        {
            return (this.hostKeyAlgorithms & algorithm) == algorithm;
        }

        /// <summary>
        /// Chooses the name a client key signs with. The key type comes from pyqyu; if the key has
        /// a certificate, the type becomes Certificate and the certified type comes from the
        /// certificate's key algorithm. RSA also supplies the key size, and ECDSA maps the curve
        /// name to a flag. Any other certificate algorithm returns null.
        /// </summary>
        internal string SelectClientKeyAlgorithm(midny key, string[] serverAlgorithms)
        {
            SshHostKeyAlgorithm keyAlgorithm = key.pyqyu;
            SshHostKeyAlgorithm certifiedAlgorithm = SshHostKeyAlgorithm.None;
            wtlvl certificateKey = key.qgqgj;
            int keySize = 0;
            List<string> algorithms;
            if (certificateKey is not null)
            {
                keyAlgorithm = SshHostKeyAlgorithm.Certificate;
                switch (certificateKey.finru)
                {
                    case Rebex.Security.Certificates.KeyAlgorithm.DSA:
                        certifiedAlgorithm = SshHostKeyAlgorithm.DSS;
                        break;
                    case Rebex.Security.Certificates.KeyAlgorithm.RSA:
                        certifiedAlgorithm = SshHostKeyAlgorithm.RSA;
                        keySize = certificateKey.vzbct();
                        break;
                    case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
                        // A curve name that matches none of the four leaves certifiedAlgorithm as
                        // None.
                        string curveName = certificateKey.kcwhp();
                        if (curveName == global::fb.fq(29647))
                        {
                            certifiedAlgorithm = SshHostKeyAlgorithm.ECDsaNistP256;
                        }
                        else if (curveName == global::fb.fq(29627))
                        {
                            certifiedAlgorithm = SshHostKeyAlgorithm.ECDsaNistP384;
                        }
                        else if (curveName == global::fb.fq(29614))
                        {
                            certifiedAlgorithm = SshHostKeyAlgorithm.ECDsaNistP521;
                        }
                        else if (curveName == global::fb.fq(29597))
                        {
                            certifiedAlgorithm = SshHostKeyAlgorithm.ECDsaSecp256k1;
                        }

                        break;
                    default:
                        return null;
                }
            }

            // Without a client list, the host key list built for this key is reordered and
            // filtered by the server's own list, so the server's order decides. With a client
            // list, the client's order decides over all available names; this branch does not
            // filter by key type or read serverAlgorithms.
            if (this.clientKeyAlgorithmNames == null)
            {
                algorithms = new List<string>(this.GetHostKeyAlgorithmNames(keyAlgorithm, certifiedAlgorithm, keySize));
                algorithms = ApplyCustomOrder(algorithms, serverAlgorithms);
            }
            else
            {
                algorithms = new List<string>(GetAvailableHostKeyAlgorithms());
                algorithms = ApplyCustomOrder(algorithms, this.clientKeyAlgorithmNames);
            }

            // The plain RSA name is never chosen here, and one SHA-2 RSA name is taken only when
            // key.jwarw is at least 768. The first name that passes is returned.
            foreach (string alg in algorithms)
            {
                if (!(alg == global::fb.fq(27498)))
                {
                    if (!(alg == global::fb.fq(27430)) || key.jwarw >= 768)
                    {
                        return alg;
                    }
                }
            }

            // Reached when the search finds nothing. It returns a fixed name for the key type; for
            // example, an RSA key whose server offers only the plain RSA name skips that name in
            // the loop and gets it here. A certificate over secp256k1 or an unknown curve returns
            // null.
            switch (keyAlgorithm)
            {
                case SshHostKeyAlgorithm.RSA:
                    return global::fb.fq(27498);
                case SshHostKeyAlgorithm.DSS:
                    return global::fb.fq(27474);
                case SshHostKeyAlgorithm.ED25519:
                    return global::fb.fq(29906);
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    return global::fb.fq(29894);
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    return global::fb.fq(29874);
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    return global::fb.fq(29870);
                case SshHostKeyAlgorithm.ECDsaSecp256k1:
                    return global::fb.fq(29850);
                case SshHostKeyAlgorithm.Certificate:
                    switch (certifiedAlgorithm)
                    {
                        case SshHostKeyAlgorithm.RSA:
                            return global::fb.fq(29794);
                        case SshHostKeyAlgorithm.DSS:
                            return global::fb.fq(29778);
                        case SshHostKeyAlgorithm.ECDsaNistP256:
                            return global::fb.fq(29731);
                        case SshHostKeyAlgorithm.ECDsaNistP384:
                            return global::fb.fq(29700);
                        case SshHostKeyAlgorithm.ECDsaNistP521:
                            return global::fb.fq(29945);
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Specifies the exact list of client key algorithm names, ordered by precedence.
        /// Passing <c>null</c> or an empty list restores the default behavior.
        /// </summary>
        /// <param name="algorithms">The exact list of SSH protocol algorithm names, ordered by precedence.</param>
        public void SetClientKeyAlgorithms(params string[] algorithms)
        {
            this.EnsureWritable();
            if ((algorithms == null) || (algorithms.Length == 0))
            {
                this.clientKeyAlgorithmNames = null;
            }
            else
            {
                // Copied like the other Set… methods, but the keyed rnste setter stores its array
                // without copying.
                this.clientKeyAlgorithmNames = (string[])(algorithms.Clone());
            }
        }

        /// <summary>
        /// Gets a list of custom ordering of client key algorithms names.
        /// </summary>
        /// <value>Null if no custom ordering is set.</value>
        public string[] GetClientKeyAlgorithms()
        {
            if (this.clientKeyAlgorithmNames == null)
            {
                return null;
            }

            return (string[])(this.clientKeyAlgorithmNames.Clone());
        }

        /// <summary>
        /// With no client list, every available name is returned; otherwise the client's names are
        /// kept in the client's order, unknown names are dropped, and duplicates are kept.
        /// </summary>
        internal string[] GetEffectiveClientKeyAlgorithms()
        {
            string[] available = GetAvailableHostKeyAlgorithms();
            if (this.clientKeyAlgorithmNames == null)
            {
                return available;
            }

            List<string> algorithms = new List<string>();
            foreach (string algorithm in this.clientKeyAlgorithmNames)
            {
                if (Array.IndexOf(available, algorithm) >= 0)
                {
                    algorithms.Add(algorithm);
                }
            }

            return algorithms.ToArray();
        }

        /// <summary>
        /// Gets or sets the minimum Diffie-Hellman group size, from 512 to 16384 bits.
        /// </summary>
        /// <value>The initial default value is 1024.</value>
        public int MinimumGroupSize
        {
            get
            {
                return this.minimumGroupSize;
            }
            set
            {
                // Both ends are inclusive, so 512 and 16384 are accepted; the exception built by
                // fitsm.fdsho carries the parameter name and the rejected value.
                if (value < 512 || value > 16384)
                {
                    throw fitsm.fdsho(global::fb.fq(4182), value, global::fb.fq(32008));
                }

                this.minimumGroupSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum public key size, from 512 to 16384 bits.
        /// </summary>
        /// <value>The initial default value is 1023.</value>
        public int MinimumPublicKeySize
        {
            get
            {
                return this.minimumPublicKeySize;
            }
            set
            {
                // Same inclusive range as MinimumGroupSize.
                if (value < 512 || value > 16384)
                {
                    throw fitsm.fdsho(global::fb.fq(4182), value, global::fb.fq(32008));
                }

                this.minimumPublicKeySize = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether compression is preferred.
        /// </summary>
        public bool Compression
        {
            get
            {
                return this.compression;
            }
            set
            {
                this.compression = value;
            }
        }

        /// <summary>
        /// Gets or sets the compression level, from 0 to 9.
        /// </summary>
        /// <value>The initial default value is 5.</value>
        public int CompressionLevel
        {
            get
            {
                return this.compressionLevel;
            }
            set
            {
                // Inclusive range, so 0 and 9 are both accepted.
                if (value < 0 || value > 9)
                {
                    throw fitsm.fdsho(global::fb.fq(4182), value, global::fb.fq(32230));
                }

                this.compressionLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the key exchange marker is announced.
        /// </summary>
        /// <value>The initial default value is <c>true</c>.</value>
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
        /// Gets or sets a value that overrides the automatic detection of the extended mode.
        /// </summary>
        /// <value>Null to detect automatically.</value>
        public bool? UseExtendedMode
        {
            get
            {
                return this.useExtendedMode;
            }
            set
            {
                this.useExtendedMode = value;
            }
        }

        /// <summary>
        /// An explicit UseExtendedMode value is returned first, without reading either argument.
        /// Otherwise remoteVersion must not be null, since IndexOf is called on it. The version
        /// checks can only turn the result false; after that, a fixed marker returns true at once,
        /// and otherwise the peer's three kexInit lists are searched for fixed substrings.
        /// </summary>
        internal bool IsExtendedModeUsable(string remoteVersion, nlork kexInit)
        {
            if (this.useExtendedMode.HasValue)
            {
                return this.useExtendedMode.Value;
            }

            bool result = true;
            if (remoteVersion.IndexOf(global::fb.fq(32178), StringComparison.Ordinal) >= 0)
            {
                result = false;
            }
            else if (remoteVersion.IndexOf(global::fb.fq(32184), StringComparison.Ordinal) >= 0)
            {
                result = false;
            }
            else if (remoteVersion.IndexOf(global::fb.fq(32161), StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // This third marker is matched without regard to case, unlike the others.
                result = false;
            }
            else if (remoteVersion.Length >= 9)
            {
                int index = remoteVersion.IndexOf(global::fb.fq(32149), StringComparison.Ordinal);
                if (index >= 0)
                {
                    // Reads the character eight positions after the marker's start and subtracts
                    // 48, the code of '0'. '3' gives 3 and keeps the mode; '5' gives 5 and
                    // disables it; a non-digit gives a value outside 2–4 and also disables it.
                    int version = remoteVersion[index + 8] - 48;
                    if (version < 2 || version > 4)
                    {
                        result = false;
                    }
                }
            }

            if (!result)
            {
                return result;
            }

            // A peer whose version contains this marker keeps extended mode without the
            // algorithm-list scan below.
            if (remoteVersion.IndexOf(global::fb.fq(32156), StringComparison.Ordinal) >= 0)
            {
                return result;
            }

            // Any name in the first two kexInit lists that contains the first substring, or in the
            // third list that contains the second substring, disables extended mode.
            foreach (string algorithm in kexInit.qfire)
            {
                if (algorithm.IndexOf(global::fb.fq(32131), StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }

            foreach (string algorithm in kexInit.ogvmd)
            {
                if (algorithm.IndexOf(global::fb.fq(32131), StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }

            foreach (string algorithm in kexInit.bsauk)
            {
                if (algorithm.IndexOf(global::fb.fq(32142), StringComparison.Ordinal) >= 0)
                {
                    return false;
                }
            }

            return result;
        }

        internal int AdjustWindowSize(int windowSize, string remoteVersion)
        {
            // For a matching peer the window is raised to at least 2097152 bytes: 1048576 becomes
            // 2097152, while 4194304 is kept.
            if (remoteVersion.IndexOf(global::fb.fq(32373), StringComparison.Ordinal) >= 0)
            {
                return System.Math.Max(windowSize, 2097152);
            }

            return windowSize;
        }

        internal int GetMaximumPacketSize(string remoteVersion)
        {
            // For a matching peer the size is capped at 32768, so the default 129024 becomes
            // 32768; other peers get the configured value.
            if (remoteVersion.IndexOf(global::fb.fq(32355), StringComparison.Ordinal) >= 0)
            {
                return System.Math.Min(this.maximumPacketSize, 32768);
            }

            return this.maximumPacketSize;
        }

        /// <summary>
        /// Gets or sets the maximum packet size, from 4096 to 131072 bytes.
        /// </summary>
        /// <value>The initial default value is 129024.</value>
        public int MaximumPacketSize
        {
            get
            {
                return this.maximumPacketSize;
            }
            set
            {
                // Inclusive range: 4096 and 131072 are accepted, and 4095 throws.
                if (value < 4096 || value > 131072)
                {
                    throw fitsm.fdsho(global::fb.fq(4182), value, global::fb.fq(32337));
                }

                this.maximumPacketSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the reply timeout; allowed values are null, -1, 0 and values of at least 1000.
        /// </summary>
        public int? ReplyTimeout
        {
            get
            {
                return this.replyTimeout;
            }
            set
            {
                if (value.HasValue)
                {
                    // Null, -1, 0 and values of at least 1000 pass; anything below -1 and 1
                    // through 999 throw, so 500 is rejected and 1000 is accepted.
                    if (value < -1 || (value > 0 && value < 1000))
                    {
                        throw fitsm.fdsho(global::fb.fq(4182), value, global::fb.fq(7198));
                    }
                }

                this.replyTimeout = value;
            }
        }

        internal Func<bool, byte[], byte[], ICryptoTransform> AesCtrFactory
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
        /// Keyed read access to options that have no public property; an unknown key throws
        /// InvalidOperationException.
        /// </summary>
        object rnste.xhzua(string key)
        {
            if (key == global::fb.fq(32315))
            {
                // Returns the inverse of the stored flag, so true means negotiation is enabled.
                return !this.extensionNegotiationDisabled;
            }

            if (key == global::fb.fq(32278))
            {
                return this.clientKeyAlgorithmNames;
            }

            if (key == global::fb.fq(32258))
            {
                return this.softwareVersion;
            }

            if (key == global::fb.fq(32498))
            {
                return this.AesCtrFactory;
            }

            throw new InvalidOperationException(global::fb.fq(5254));
        }

        void rnste.fdqpt(string key, object value)
        {
            if (key == global::fb.fq(32315))
            {
                // Only a boxed true enables negotiation; false, null or any non-bool value, such
                // as the string "true", disables it.
                this.extensionNegotiationDisabled = !(value is bool) || !(bool)value;
                return;
            }

            if (key == global::fb.fq(32278))
            {
                // A value that is not a string array, including null, clears the custom client
                // order; the array is stored without a copy.
                this.clientKeyAlgorithmNames = value as string[];
                return;
            }

            if (key == global::fb.fq(32258))
            {
                this.softwareVersion = value as string;
                return;
            }

            if (key == global::fb.fq(32498))
            {
                // A matching delegate first causes vvjts.prkzr to be called with the assembly that
                // declares the delegate's method, then it is stored. Any other non-null value
                // throws, and null clears the factory.
                Func<bool, byte[], byte[], ICryptoTransform> cipherFactory = value as Func<bool, byte[], byte[], ICryptoTransform>;
                if (cipherFactory != null)
                {
                    vvjts.prkzr(cipherFactory.Method.DeclaringType.Assembly);
                }
                else if (value != null)
                {
                    throw new ArgumentException(global::fb.fq(32480));
                }

                this.AesCtrFactory = cipherFactory;
                return;
            }

            throw new InvalidOperationException(global::fb.fq(5254));
        }

        /// <summary>
        /// Returns the fixed prefix followed by SoftwareVersion when it is set. Because + binds
        /// tighter than ??, the whole default text is the right operand of ??, so when
        /// SoftwareVersion is null it is built from two fixed pieces around the build number from
        /// eqzto.ckzku().
        /// </summary>
        internal string GetVersionString()
        {
            string prefix = global::fb.fq(32466);
            int build = eqzto.ckzku().iaymx;
            string version = this.softwareVersion;
            return prefix + (version ?? global::fb.fq(32453) + build.ToString() + global::fb.fq(32459));
        }

        /// <summary>
        /// A fresh instance has no software version, so this always returns the prefix plus the
        /// build-number default.
        /// </summary>
        internal static string GetDefaultVersionString()
        {
            return new SshAlgorithmSettings().GetVersionString();
        }
    }
}
