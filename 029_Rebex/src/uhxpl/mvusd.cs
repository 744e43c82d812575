using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.ComponentModel;
using Rebex;

namespace uhxpl
{
    /// <summary>
    /// Represents SSH algorithms.
    /// </summary>
    public class mvusd : pfulw
    {
        /// <summary>
        /// Default encryption algorithms.
        /// </summary>
        private const Rebex.Net.SshEncryptionAlgorithm DefaultEncryptionAlgorithms = Rebex.Net.SshEncryptionAlgorithm.TripleDES |
                                                                    Rebex.Net.SshEncryptionAlgorithm.AES |
                                                                    Rebex.Net.SshEncryptionAlgorithm.Twofish |
                                                                    Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305;
        /// <summary>
        /// Default host key algorithms.
        /// </summary>
        private const Rebex.Net.SshHostKeyAlgorithm DefaultHostKeyAlgorithms = Rebex.Net.SshHostKeyAlgorithm.RSA |
                                                                    Rebex.Net.SshHostKeyAlgorithm.DSS |
                                                                    Rebex.Net.SshHostKeyAlgorithm.Certificate |
                                                                    Rebex.Net.SshHostKeyAlgorithm.ED25519 |
                                                                    Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
        /// <summary>
        /// Default key exchange algorithms.
        /// </summary>
        private const Rebex.Net.SshKeyExchangeAlgorithm DefaultKeyExchangeAlgorithms = Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 |
                                                                    Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 |
                                                                    Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 |
                                                                    Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 |
                                                                    Rebex.Net.SshKeyExchangeAlgorithm.Curve25519 |
                                                                    Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 |
                                                                    Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
        /// <summary>
        /// Default MAC algorithms.
        /// </summary>
        private const Rebex.Net.SshMacAlgorithm DefaultMacAlgorithms = Rebex.Net.SshMacAlgorithm.SHA1 |
                                                                    Rebex.Net.SshMacAlgorithm.SHA256 |
                                                                    Rebex.Net.SshMacAlgorithm.SHA512;

        /// <summary>
        /// Specifies which MAC suites are accepted.
        /// </summary>
        private Rebex.Net.SshMacAlgorithm macAlgorithms = DefaultMacAlgorithms;
        
        /// <summary>
        /// Specifies which encryption suites are accepted.
        /// </summary>
        private Rebex.Net.SshEncryptionAlgorithm encryptionAlgorithms = DefaultEncryptionAlgorithms;
        
        /// <summary>
        /// Key exchange methods.
        /// </summary>
        private Rebex.Net.SshKeyExchangeAlgorithm keyExchangeAlgorithms = DefaultKeyExchangeAlgorithms;
        
        /// <summary>
        /// Specifies which host key algorithms are accepted.
        /// </summary>
        private Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithms = DefaultHostKeyAlgorithms;

        /// <summary>
        /// Preferred host key algorithm.
        /// </summary>
        private Rebex.Net.SshHostKeyAlgorithm preferredHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.RSA;
        
        /// <summary>
        /// Maximum count of authentication attempts.
        /// </summary>
        private int maxAuthenticationAttempts = 5;
        
        /// <summary>
        /// Specifies which cipher modes are accepted.
        /// </summary>
        private louwe cipherModes = louwe.ttzjd;
        
        /// <summary>
        /// Specifies encryption method.
        /// </summary>
        private vvrhp encryptionMethod = vvrhp.rdmac;
        
        /// <summary>
        /// Specifies the lowest value of diffie hellman key length.
        /// </summary>
        private int minGroupSize = 1024;
        
        /// <summary>
        /// Specifies the highest value of diffie hellman key length.
        /// </summary>
        private int maxGroupSize = 4096;
        
        /// <summary>
        /// Maximum allowed length of decoded packet.
        /// </summary>
        private int maxPacketLength = 129024;

        /// <summary>
        /// Whether this instance is read only.
        /// </summary>
        private bool isReadOnly;
        
        /// <summary>
        /// User specified list of mac algorithms.
        /// </summary>
        private string[] macNames;
        
        /// <summary>
        /// User specified list of symmetric encryption algorithms.
        /// </summary>
        private string[] encryptionNames;
        
        /// <summary>
        /// A list of key exchange algorithms. Overrides <see cref="momdg"/>.
        /// </summary>
        private string[] keyExchangeNames;
        
        /// <summary>
        /// A list of host key algorithms. Overrides <see cref="bhxgr"/>.
        /// </summary>
        private string[] hostKeyNames;
        
        /// <summary>
        /// A list of public key algorithms.
        /// </summary>
        private string[] publicKeyNames;
        
        /// <summary>
        /// Selects the order of the names returned by <see cref="yoxpo"/>.
        /// </summary>
        private bool preferCompression;

        /// <summary>
        /// Explicit result of <see cref="gkmql"/>; null for automatic detection.
        /// </summary>
        private bool? legacyOverride;

        /// <summary>
        /// Specifies whether SSH extension negotiation is disabled.
        /// </summary>
        private bool extensionNegotiationDisabled;

        /// <summary>
        /// SoftwareVersion entry if available.
        /// </summary>
        private string softwareVersion;

        /// <summary>
        /// AesCtrFactory entry if available.
        /// </summary>
        private Func<bool, Byte[], Byte[], ICryptoTransform> aesCtrFactory;
        
        /// <summary>
        /// Entry name that specifies whether SSH extension negotiation is disabled.
        /// </summary>
        private const string ExtensionNegotiationKey = "ExtensionNegotiation";
        /// <summary>
        /// Entry name of allowed client key algorithms.
        /// </summary>
        private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";
        /// <summary>
        /// Entry name of the software version.
        /// </summary>
        private const string SoftwareVersionKey = "SoftwareVersion";
        /// <summary>
        /// Entry name of the AES-CTR factory.
        /// </summary>
        private const string AesCtrFactoryKey = "AesCtrFactory";

        /// <summary>
        /// Creates an exact copy of this <see cref="mvusd"/> object.
        /// </summary>
        /// <returns>A mvusd object that is a copy of this instance.</returns>
        public mvusd abwsh()
        {
            // return the copy of this object
            return new mvusd()
            {
                macAlgorithms = this.macAlgorithms,
                macNames = this.macNames,
                encryptionAlgorithms = this.encryptionAlgorithms,
                encryptionNames = this.encryptionNames,
                keyExchangeAlgorithms = this.keyExchangeAlgorithms,
                keyExchangeNames = this.keyExchangeNames,
                hostKeyAlgorithms = this.hostKeyAlgorithms,
                hostKeyNames = this.hostKeyNames,
                preferredHostKeyAlgorithm = this.preferredHostKeyAlgorithm,
                publicKeyNames = this.publicKeyNames,
                preferCompression = this.preferCompression,
                maxAuthenticationAttempts = this.maxAuthenticationAttempts,
                cipherModes = this.cipherModes,
                encryptionMethod = this.encryptionMethod,
                minGroupSize = this.minGroupSize,
                maxGroupSize = this.maxGroupSize,
                extensionNegotiationDisabled = this.extensionNegotiationDisabled,
                softwareVersion = this.softwareVersion,
                legacyOverride = this.legacyOverride,
                maxPacketLength = this.maxPacketLength,
                lotbx = this.lotbx,
            };
        }

        /// <summary>
        /// Returns a frozen copy and leaves this instance writable. The copy from abwsh starts
        /// writable, so the flag is set only after copying.
        /// </summary>
        internal mvusd atowf()
        {
            // get a copy
            mvusd copy = abwsh();

            // make the copy read only
            copy.isReadOnly = true;

            return copy;
        }

        /// <summary>
        /// Setters call this first, so a frozen instance throws before any field changes.
        /// </summary>
        private void CheckWritable()
        {
            if (isReadOnly)
                throw new InvalidOperationException(ez.fo(4049));
        }
        
        internal bool uoymt
        {
            get { return isReadOnly; }
        }

        /// <summary>
        /// Exact, case-sensitive match. The names are those this class emits for MD5 and the
        /// truncated MACs, Blowfish CBC, RC4 and DiffieHellmanGroup1SHA1. Null gives false.
        /// </summary>
        internal static bool syajn(string name)
        {
            return name == ez.fo(28714)
                || name == ez.fo(30662)
                || name == ez.fo(28875)
                || name == ez.fo(28732)
                || name == ez.fo(30681)
                || name == ez.fo(596)
                || name == ez.fo(30694)
                || name == ez.fo(30707);
        }

        /// <summary>
        /// Exact match against the names this class emits for the Curve25519 and NIST curve key
        /// exchanges and for the plain NIST ECDSA host keys. Null gives false.
        /// </summary>
        internal static bool bhshm(string name)
        {
            return name == ez.fo(241)
                || name == ez.fo(321)
                || name == ez.fo(172)
                || name == ez.fo(159)
                || name == ez.fo(1993)
                || name == ez.fo(1845)
                || name == ez.fo(1825)
                || name == ez.fo(227);
        }

        /// <summary>
        /// Gets or sets which <see cref="Rebex.Net.SshMacAlgorithm">MAC algorithms</see> are accepted.
        /// </summary>
        /// <exception cref="System.ArgumentException">Value is not defined, or has invalid combination.</exception>
        [DefaultValue(DefaultMacAlgorithms)]
        public Rebex.Net.SshMacAlgorithm pbnsd
        {
            get
            {
                return macAlgorithms;
            }
            set
            {
                CheckWritable();
                // Zero means no algorithm at all; rejecting it keeps at least one flag set.
                if ((long)value == 0L)
                    throw new ArgumentException(ez.fo(3861), ez.fo(25578));
                macAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets a list of allowed mac algorithms. 
        /// </summary>
        /// <returns>A list of allowed names of mac algorithms.</returns>
        public string[] hgjcb()
        {
            // Null means no user list. A clone is returned so callers cannot change the stored
            // array.
            if (macNames == null)
                return null;
            return (string[])macNames.Clone();
        }

        /// <summary>
        /// Sets a list of allowed mac algorithms.  
        /// </summary>
        /// <param name="names">A list of allowed names of mac algorithms; in order of preference.
        /// Names must match the
        /// <see href="http://www.iana.org/assignments/ssh-parameters/ssh-parameters.xml">Message Authentication Code Algorithm Names</see>
        /// registered with IANA or to be understood by the peer.</param>
        /// <exception cref="InvalidOperationException">This operation is not permitted on this object.</exception>
        public void czoao(params string[] names)
        {
            CheckWritable();

            // Null or empty clears the list, which turns filtering off. Otherwise a clone is
            // stored, so later changes to the caller's array do not reach it.
            if (names == null || names.Length == 0)
                macNames = null;
            else
                macNames = (string[])names.Clone();
        }

        /// <summary>
        /// Gets a list of all supported mac algorithm names.
        /// </summary>
        /// <returns>A list of all supported mac algorithm names.</returns>
        public static string[] ufyht()
        {
            // A temporary instance with every flag set and truncated variants included. The list
            // still depends on zbljt and lclfy.xnusb.
            return new mvusd { pbnsd = Rebex.Net.SshMacAlgorithm.Any }.GetMacNames(null, true);
        }

        /// <summary>
        /// Gets a list of supported mac algorithms for the specified peer.
        /// </summary>
        /// <param name="peerVersion">Peer identification or <see langword="null"/>.</param>
        /// <returns>A list of supported names of mac algorithms.</returns>
        internal string[] zpmcd(string peerVersion)
        {
            // Truncated variants are offered only when an explicit MAC list is set, so they can
            // appear only if named there.
            return GetMacNames(peerVersion, macNames != null);
        }

        /// <summary>
        /// Gets a list of supported mac algorithms for the specified peer.
        /// </summary>
        /// <param name="peerVersion">Peer identification or <see langword="null"/>.</param>
        /// <param name="includeTruncated">True to include the truncated variants.</param>
        /// <returns>A list of supported names of mac algorithms.</returns>
        private string[] GetMacNames(string peerVersion, bool includeTruncated)
        {
            if (peerVersion == null)
                peerVersion = string.Empty;
            List<string> names = new List<string>();

            // A peer version containing ez.fo(3840) drops the first name of both the SHA-256 and
            // SHA-512 pairs.
            Boolean omitFirstVariant = peerVersion.IndexOf(ez.fo(3840), StringComparison.Ordinal) >= 0;

            // sha-256
            if (IsMacAllowed(Rebex.Net.SshMacAlgorithm.SHA256) && zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256))
            {
                if (!omitFirstVariant)
                    names.Add(ez.fo(28675));
                names.Add(ez.fo(28703));
            }

            // sha-512
            if (IsMacAllowed(Rebex.Net.SshMacAlgorithm.SHA512) && zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512))
            {
                if (!omitFirstVariant)
                    names.Add(ez.fo(28769));
                names.Add(ez.fo(28685));
            }

            // sha1
            if (IsMacAllowed(Rebex.Net.SshMacAlgorithm.SHA1))
                names.Add(ez.fo(28720));

            // When lclfy.xnusb is set, MD5 and the truncated variants are never offered, whatever
            // pbnsd allows.
            if (!lclfy.xnusb)
            {
                if (IsMacAllowed(Rebex.Net.SshMacAlgorithm.MD5))
                    names.Add(ez.fo(28875));

                if (includeTruncated)
                {
                    if (IsMacAllowed(Rebex.Net.SshMacAlgorithm.SHA1))
                        names.Add(ez.fo(28714));

                    if (IsMacAllowed(Rebex.Net.SshMacAlgorithm.MD5))
                        names.Add(ez.fo(28732));
                }
            }

            // add user defined algorithms
            names = FilterByPreference(names, macNames);

            return names.ToArray();
        }

        /// <summary>
        /// Specifies whether the given mac algorithm is allowed via the current
        /// <see cref="pbnsd"/> settings.  
        /// </summary>
        /// <returns>True if the mac algorithm is allowed for use.</returns>
        private bool IsMacAllowed(Rebex.Net.SshMacAlgorithm algorithm)
        {
            // Every bit of algorithm must be set, so a combined value is allowed only if all its
            // members are.
            return (macAlgorithms & algorithm) == algorithm;
        }

        internal string[] yoxpo()
        {
            // Both orders hold the same three names; preferCompression only moves ez.fo(28590)
            // from first to last.
            if (!preferCompression)
                return new string[] { ez.fo(28590), ez.fo(8189), ez.fo(8186)};
            else
                return new string[] { ez.fo(8189), ez.fo(8186), ez.fo(28590) };
        }

        /// <summary>
        /// Specifies which data encryption methods are accepted.
        /// </summary>
        /// <exception cref="System.ArgumentException">Value is not defined, or has invalid combination.</exception>
        [DefaultValue(DefaultEncryptionAlgorithms)]
        public Rebex.Net.SshEncryptionAlgorithm vdqlz {
            get
            {
                return encryptionAlgorithms;
            }

            set
            {
                CheckWritable();

                if ((long)value == 0L)
                    throw new ArgumentException(ez.fo(3861), ez.fo(25578));

                encryptionAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets a list of allowed cipher algorithms. 
        /// </summary>
        /// <returns>A list of allowed names of cipher algorithms.</returns>
        public string[] sbkuh()
        {
            if (encryptionNames == null)
                return null;
            return (string[])encryptionNames.Clone();
        }
        /// <summary>
        /// Sets a list of allowed cipher algorithms.  
        /// </summary>
        /// <param name="names">A list of allowed names of cipher algorithms; in order of preference.
        /// Names must match the
        /// <see href="http://www.iana.org/assignments/ssh-parameters/ssh-parameters.xml">Encryption Algorithm Names</see>
        /// registered with IANA or to be understood by the peer.</param>
        /// <exception cref="InvalidOperationException">This operation is not permitted on this object.</exception>
        public void lpihp(params string[] names)
        {
            CheckWritable();

            if (names == null || names.Length == 0)
                encryptionNames = null;
            else
                encryptionNames = (string[])names.Clone();
        }

        /// <summary>
        /// Gets a list of all supported encryption algorithm names.
        /// </summary>
        /// <returns>A list of all supported encryption algorithm names.</returns>
        public static string[] hirnk()
        {
            // Every encryption flag is set and cipherModes is forced to louwe.ttzjd. The result
            // still depends on runtime support and the lclfy flags.
            return new mvusd { vdqlz = Rebex.Net.SshEncryptionAlgorithm.Any, cpwkv = louwe.ttzjd }.sffej(null);
        }
        
        internal string[] sffej(string peerVersion)
        {
            // A null peer version is treated as empty. It then matches none of the markers and
            // gets the default order.
            if (peerVersion == null)
                peerVersion = string.Empty;
            List<string> names = new List<string>();

            bool aes = IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm.AES) && sogrx.yrxtw(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES);

            bool tripleDes = IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm.TripleDES) && sogrx.yrxtw(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.TripleDES);

            bool twofish = IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm.Twofish) && sogrx.yrxtw(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish);

            bool blowfish = IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm.Blowfish) && sogrx.yrxtw(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Blowfish);

            bool arcFour = IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm.RC4) && sogrx.yrxtw(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour);

            // CTR mode needs the mode flag; when lclfy.xnusb is set, it also needs lclfy.buyqy.
            bool ctrMode = IsModeAllowed(louwe.kuwqp) && (!lclfy.xnusb || lclfy.buyqy);

            bool cbcMode = IsModeAllowed(louwe.xohfr);

            bool aeadMode = IsModeAllowed(louwe.bxlqr);
            bool aead = aeadMode && wnvfk.iimwn();

            // Chacha20Poly1305 is added before any group, so it always leads the list when
            // present. Unlike the AES AEAD names, it does not need wnvfk.iimwn.
            if (aeadMode && IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305) && !lclfy.xnusb)
                names.Add(ez.fo(30375));

            // The delegates append to names, so the order in which they are called below sets the
            // preference order.
            Action addCtrCiphers = delegate
                            {
                                if (!ctrMode)
                                    return;
                                if (aes)
                                    names.AddRange(new string[] { ez.fo(30641),
                                                                ez.fo(30628),
                                                                ez.fo(30623) });
                                if (tripleDes)
                                    names.AddRange(new string[] { ez.fo(28743) });
                                if (twofish)
                                    names.AddRange(new string[] { ez.fo(30523),
                                                                ez.fo(30489),
                                                                ez.fo(30591) });
                                if (blowfish)
                                    names.AddRange(new string[] { ez.fo(30673) });
                            };

            Action addAeadCiphers = delegate
                            {
                                if (aead && aes)
                                    names.AddRange(new string[] { ez.fo(30392),
                                                                ez.fo(30545) });
                            };

            Action addCbcCiphers = delegate
                            {
                                if (!cbcMode)
                                    return;
                                if (aes)
                                    names.AddRange(new string[] { ez.fo(30610),
                                                                ez.fo(30597),
                                                                ez.fo(30712) });
                                if (tripleDes)
                                    names.AddRange(new string[] { ez.fo(30648) });
                                if (twofish)
                                    names.AddRange(new string[] { ez.fo(30506),
                                                                ez.fo(30472),
                                                                ez.fo(30574),
                                                                ez.fo(30557) });
                                if (blowfish)
                                    names.AddRange(new string[] { ez.fo(30662) });
                            };

            Action addArcFourCiphers = delegate
                            {
                                if (!arcFour)
                                    return;
                                names.Add(ez.fo(30694));
                                names.Add(ez.fo(30707));
                                // This extra RC4 name is offered only when encryptionNames is set,
                                // as with the truncated MAC names.
                                if (encryptionNames != null)
                                    names.Add(ez.fo(30681));
                            };

            // The order of the three groups depends on the peer version. ez.fo(3956) puts CBC
            // first, ez.fo(3950) or ez.fo(3938) put CTR first, and any other peer gets AEAD, CTR,
            // CBC. Matching is ordinal, and the first test that hits wins.
            if (peerVersion.IndexOf(ez.fo(3956), StringComparison.Ordinal) >= 0)
            {
                addCbcCiphers();
                addCtrCiphers();
                addAeadCiphers();
            }
            else if (peerVersion.IndexOf(ez.fo(3950), StringComparison.Ordinal) >= 0 || peerVersion.IndexOf(ez.fo(3938), StringComparison.Ordinal) >= 0)
            {
                addCtrCiphers();
                addCbcCiphers();
                addAeadCiphers();
            }
            else
            {
                addAeadCiphers();
                addCtrCiphers();
                addCbcCiphers();
            }

            // RC4 names always come last, after the peer-dependent groups.
            addArcFourCiphers();

            // add user defined encryption methods
            names = FilterByPreference(names, encryptionNames);
            return names.ToArray();
        }

        private bool IsEncryptionAllowed(Rebex.Net.SshEncryptionAlgorithm algorithm)
        {
            return (encryptionAlgorithms & algorithm) == algorithm;
        }

        private bool IsModeAllowed(louwe mode)
        {
            return (cipherModes & mode) == mode;
        }
        /// <summary>
        /// Gets or sets which cipher modes are accepted.
        /// </summary>
        public louwe cpwkv {
            get { return cipherModes; }
            set
            {
                CheckWritable();
                if ((int)value == 0)
                    throw new ArgumentException(ez.fo(3861), ez.fo(25578));
                cipherModes = value;
            }
        }

        /// <summary>
        /// Gets or sets which encryption method is accepted.
        /// </summary>
        public vvrhp svvcy {
            get { return encryptionMethod; }
            set
            {
                CheckWritable();

                if ((int)value == 0)
                    throw new ArgumentException(ez.fo(3861), ez.fo(25578));

                encryptionMethod = value;
            }
        }
        /// <summary>
        /// Specifies which <see cref="Rebex.Net.SshKeyExchangeAlgorithm">key exchange algorithms</see>
        /// are accepted.
        /// </summary>
        /// <exception cref="System.ArgumentException">Value is not defined, or has invalid combination.</exception>
        [DefaultValue(DefaultKeyExchangeAlgorithms)]
        public Rebex.Net.SshKeyExchangeAlgorithm momdg
        {
            get
            {
                return keyExchangeAlgorithms;
            }
            set
            {
                CheckWritable();

                if ((int)value == 0)
                    throw new ArgumentException(ez.fo(3861), ez.fo(25578));

                keyExchangeAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets a list of allowed key exchange algorithms. 
        /// </summary>
        /// <returns>A list of allowed names of key exchange algorithms.</returns>
        public string[] ghhjc()
        {
            if (keyExchangeNames == null)
                return null;
            return (string[])keyExchangeNames.Clone();
        }
        /// <summary>
        /// Sets a list of allowed key exchange algorithms.  
        /// </summary>
        /// <param name="names">A list of allowed names of key exchange algorithms; in order of preference.
        /// Names must match the
        /// <see href="http://www.iana.org/assignments/ssh-parameters/ssh-parameters.xml">Key Exchange Method Names</see>
        /// registered with IANA or to be understood by the peer.</param>
        /// <exception cref="InvalidOperationException">This operation is not permitted on this object.</exception>
        public void larlg(params string[] names)
        {
            CheckWritable();

            if (names == null || names.Length == 0)
                keyExchangeNames = null;
            else
                keyExchangeNames = (string[])names.Clone();
        }

        /// <summary>
        /// Both bounds are inclusive: IsInRange(2048, 2048, 4096) is true.
        /// </summary>
        private static bool IsInRange(Int32 min, Int32 value, Int32 max)
        {
            return min <= value && value <= max;
        }


        /// <summary>
        /// Gets a list of all supported key exchange algorithm names.
        /// </summary>
        /// <returns>A list of all supported key exchange algorithm names.</returns>
        public static string[] jyapp()
        {
            // Includes deferred curves but no extra name.
            return new mvusd{momdg = Rebex.Net.SshKeyExchangeAlgorithm.Any}.GetKeyExchangeNames(true, null);
        }

        internal string[] frxfl(bool includeDeferred, string peerVersion)
        {
            // The extra name is added only while extension negotiation is enabled and rwcod.wuuht
            // returns false for the peer version.
            return this.GetKeyExchangeNames(includeDeferred, !this.extensionNegotiationDisabled && !rwcod.wuuht(peerVersion, ez.fo(3926), StringComparison.Ordinal) ? ez.fo(3914) : null);
        }

        internal string[] nhdwo()
        {
            // nhdwo always includes deferred curves. While extension negotiation is enabled, it
            // appends a different extra name than frxfl does.
            return this.GetKeyExchangeNames(true, this.extensionNegotiationDisabled ? null : ez.fo(3773));
        }

        private string[] GetKeyExchangeNames(bool includeDeferred, string extraName)
        {
            List<string> names = new List<string>();

            Boolean deferredP256 = false;
            Boolean deferredP384 = false;
            Boolean deferredP521 = false;
            Boolean sha256 = zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256);
            Boolean sha384 = zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384);
            Boolean sha512 = zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);
            // maxSize starts at 2048 and is raised to the largest DH size wzjje.hoydj accepts,
            // probing from 8192 down; the first success wins. If 4096 passes but 6144 fails,
            // maxSize is 4096.
            Int32 minSize = minGroupSize, maxSize = 2048;

            if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DH, null, 8192))
                maxSize = 8192;
            else if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DH, null, 6144))
                maxSize = 6144;
            else if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DH, null, 4096))
                maxSize = 4096;
            else if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DH, null, 3072))
                maxSize = 3072;

            if (sha256)
            {
                // Both Curve25519 names are added together, and only when SHA-256 is available.
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.Curve25519) && wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, ez.fo(11), 0))
                {
                    names.Add(ez.fo(241));
                    names.Add(ez.fo(227));
                }
                // A curve that CheckKeyAgreement reports as deferred is not added here. It is
                // appended later, and only when includeDeferred is true, so each curve name
                // appears at most once.
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && CheckKeyAgreement(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, ez.fo(192), 0, out deferredP256))
                    names.Add(ez.fo(321));
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) && wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, ez.fo(22), 0))
                    names.Add(ez.fo(138));
            }
            if (sha384 && IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && CheckKeyAgreement(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, ez.fo(44), 0, out deferredP384))
                names.Add(ez.fo(172));
            if (sha512 && IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && CheckKeyAgreement(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, ez.fo(33), 0, out deferredP521))
                names.Add(ez.fo(159));
            if (sha256)
            {
                // The group exchange names do not depend on the minSize..maxSize range; the fixed
                // groups below do.
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
                    names.Add(ez.fo(356));
                // With the default minimum of 1024 and maxSize 4096, the 2048, 3072 and 4096
                // groups are offered but 6144 and 8192 are not. Raising ydfuc to 3072 also drops
                // the 2048 groups here and at ez.fo(447).
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && IsInRange(minSize, 2048, maxSize))
                    names.Add(ez.fo(419));
            }
            if (sha512)
            {
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minSize, 3072, maxSize))
                    names.Add(ez.fo(385));
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minSize, 4096, maxSize))
                    names.Add(ez.fo(487));
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minSize, 6144, maxSize))
                    names.Add(ez.fo(453));
                if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(minSize, 8192, maxSize))
                    names.Add(ez.fo(299));
            }
            if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
                names.Add(ez.fo(265));
            if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && IsInRange(minSize, 2048, maxSize))
                names.Add(ez.fo(447));
            // Deferred curves go after the SHA-1 group exchange and group 14 names but before
            // ez.fo(596). They therefore rank below every immediately usable method except that
            // one.
            if (includeDeferred)
            {
                if (deferredP256)
                    names.Add(ez.fo(321));
                if (deferredP384)
                    names.Add(ez.fo(172));
                if (deferredP521)
                    names.Add(ez.fo(159));
            }
            // The 1024-bit group comes last. With the default ydfuc of 1024 it is in range; any
            // larger minimum removes it.
            if (IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && IsInRange(minSize, 1024, maxSize))
                names.Add(ez.fo(596));
            // Filtering happens before extraName is added, so extraName always comes last and
            // keyExchangeNames never removes it.
            names = FilterByPreference(names, keyExchangeNames);
            if (extraName != null)
                names.Add(extraName);
            return names.ToArray();
        }

        /// <summary>
        /// Maps the probe result to two flags. Supported means usable now, gartw.bbdyq means usable
        /// only as a deferred entry, and anything else means neither.
        /// </summary>
        private static bool CheckKeyAgreement(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithm, String curve, int keySize, out bool deferred)
        {
            switch (wzjje.umbkz(algorithm, curve, keySize))
            {
                case gartw.Supported:
                    deferred = false;
                    return true;
                case gartw.bbdyq:
                    deferred = true;
                    return false;
                default:
                    deferred = false;
                    return false;
            }
        }

        /// <summary>
        /// The result follows the order of preferred, not of available, and drops names missing
        /// from available. A name listed twice in preferred is returned twice. A null preferred
        /// returns available itself, and an empty one gives an empty list.
        /// </summary>
        private static List<String> FilterByPreference(List<String> available, String[] preferred)
        {
            if (preferred == null)
                return available;

            var res = new List<String>();
            foreach (var name in preferred)
            {
                if (available.Contains(name))
                    res.Add(name);
            }
            return res;
        }
 
        /// <summary>
        /// Returns if the given key exchange algorithm is allowed via the
        /// current <see cref="momdg"/> settings.
        /// </summary>
        /// <param name="algorithm">Algorithm to be checked.</param>
        /// <returns>True if the algorithm is allowed for use.</returns>
        private bool IsKeyExchangeAllowed(Rebex.Net.SshKeyExchangeAlgorithm algorithm)
        {
            return (keyExchangeAlgorithms & algorithm) == algorithm;
        }

        /// <summary>
        /// Specifies which <see cref="Rebex.Net.SshHostKeyAlgorithm">host key algorithms</see>
        /// are accepted.
        /// </summary>
        [DefaultValue(DefaultHostKeyAlgorithms)]
        public Rebex.Net.SshHostKeyAlgorithm bhxgr {
            get { return hostKeyAlgorithms; }
            set
            {
                CheckWritable();

                if ((int)value == 0)
                    throw new ArgumentException(ez.fo(3861), ez.fo(25578));

                hostKeyAlgorithms = value;
            }
        }
        /// <summary>
        /// Gets a list of allowed host key algorithms. 
        /// </summary>
        /// <returns>A list of allowed host key algorithms.</returns>
        public string[] fadcr()
        {
            if (hostKeyNames == null)
                return null;
            return (string[])hostKeyNames.Clone();
        }
        /// <summary>
        /// Sets a list of allowed host key algorithms.  
        /// </summary>
        /// <param name="names">A list of allowed host key algorithms; in order of preference.
        /// Names must match the
        /// <see href="http://www.iana.org/assignments/ssh-parameters/ssh-parameters.xml">Public Key Algorithm Names</see>
        /// registered with IANA or to be understood by the peer.</param>
        /// <exception cref="InvalidOperationException">This operation is not permitted on this object.</exception>
        public void jdefy(params string[] names)
        {
            CheckWritable();

            if (names == null || names.Length == 0)
                hostKeyNames = null;
            else
                hostKeyNames = (string[])names.Clone();
        }

        /// <summary>
        /// Gets or sets preferred algorithm used for server authentication of the communication.
        /// </summary>
        /// <value>Preferred host key algorithm.</value>
        /// <remarks>Default is <see cref="Rebex.Net.SshHostKeyAlgorithm.RSA"/>.</remarks>
        public Rebex.Net.SshHostKeyAlgorithm xedea
        {
            get
            {
                return preferredHostKeyAlgorithm;
            }
            set
            {
                CheckWritable();

                switch (value)
                {
                    // invalid
                    case Rebex.Net.SshHostKeyAlgorithm.None:
                        throw new ArgumentException(ez.fo(3861), ez.fo(25578));

                    // single choice
                    case Rebex.Net.SshHostKeyAlgorithm.RSA:
                    case Rebex.Net.SshHostKeyAlgorithm.DSS:
                    case Rebex.Net.SshHostKeyAlgorithm.Certificate:
                    case Rebex.Net.SshHostKeyAlgorithm.ED25519:
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                    case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
                        break;

                    // multiple choice
                    default:
                        throw new ArgumentException(ez.fo(3760), ez.fo(25578));
                }
                preferredHostKeyAlgorithm = value;
            }
        }

        internal String [] xxppi(Rebex.Net.SshHostKeyAlgorithm keyAlgorithm, Rebex.Net.SshHostKeyAlgorithm certificateKeyAlgorithm, int keySize = 4096)
        {
            // Candidates arrive in preference order from GetHostKeyCandidates; this loop only
            // filters them and moves preferred ones forward.
            List<Tuple<String, Rebex.Net.SshHostKeyAlgorithm>> candidates = GetHostKeyCandidates(true, keySize);

            List<String> names = new List<String>();
            int preferredCount = 0;
            foreach (var candidate in candidates)
            {
                var name = candidate.Item1;
                Rebex.Net.SshHostKeyAlgorithm algorithm = candidate.Item2;

                // A plain candidate passes only if keyAlgorithm covers all of its bits. A
                // certificate candidate drops the Certificate bit and tests the remaining key type
                // against certificateKeyAlgorithm.
                if ((algorithm & Rebex.Net.SshHostKeyAlgorithm.Certificate) == 0)
                {
                    // check against the key algorithm
                    if ((keyAlgorithm & algorithm) != algorithm)
                        continue;
                }
                else
                {
                    // check against the certificate key algorithm
                    algorithm = algorithm & ~Rebex.Net.SshHostKeyAlgorithm.Certificate;
                    if ((certificateKeyAlgorithm & algorithm) != algorithm)
                        continue;
                    // From here a certificate candidate counts as Certificate alone. Allowing or
                    // preferring Certificate therefore covers every certificate name that passed
                    // the key type test.
                    algorithm = Rebex.Net.SshHostKeyAlgorithm.Certificate;
                }

                if (!IsHostKeyAllowed(algorithm))
                    continue;

                // preferred host key algorithm
                if (algorithm == this.preferredHostKeyAlgorithm)
                {
                    // Inserting at preferredCount keeps preferred names at the front in their
                    // candidate order. Candidates A (preferred), B, C (preferred) give A, C, B.
                    names.Insert(preferredCount, name);
                    preferredCount++;
                }
                else
                    names.Add(name);
            }

            // add user defined host key methods
            names = FilterByPreference(names, hostKeyNames);
            return names.ToArray();
        }
                
        /// <summary>
        /// Gets a list of all supported host key algorithm names.
        /// </summary>
        /// <returns>A list of all supported host key algorithm names.</returns>
        public static string[] sadwa()
        {
            // Static, so bhxgr, the key type and the preferred algorithm play no part; only
            // runtime support and the fixed order do.
            var candidates = GetHostKeyCandidates(true, 4096);
            var names = new List<String>();
            foreach (var candidate in candidates)
            {
                var name = candidate.Item1;
                names.Add(name);
            }
            return names.ToArray();
        }

        private static List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>> GetHostKeyCandidates(bool useSha2, int keySize = 4096)
        {
            bool sha256, sha384, sha512;
            // With useSha2 false, every hash-gated entry is skipped.
            sha256 = useSha2 ? zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256) : false;
            sha384 = useSha2 ? zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384) : false;
            sha512 = useSha2 ? zbljt.ighef(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512) : false;
            var list = new List<Tuple<String, Rebex.Net.SshHostKeyAlgorithm>>();
            if (sha256)
            {
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(6199), Rebex.Net.SshHostKeyAlgorithm.RSA));
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(6344), Rebex.Net.SshHostKeyAlgorithm.RSA));
            }
            if (sha512)
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(6180), Rebex.Net.SshHostKeyAlgorithm.RSA));
            if (sha256)
            {
                // This certificate name needs at least 2048 bits. A 1024-bit RSA certificate omits
                // it, while the default of 4096 keeps it.
                if (keySize >= 2048)
                    list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(127), Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(69), Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
            }
            list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(101), Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
            list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(85), Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate));
            if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, ez.fo(3728), 0))
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(2005), Rebex.Net.SshHostKeyAlgorithm.ED25519));
            if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ez.fo(192), 0))
            {
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(1993), Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256));
                if (sha256)
                    list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(1956), Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256));
            }
            if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ez.fo(44), 0))
            {
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(1845), Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384));
                if (sha384)
                    list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(1935), Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384));
            }
            if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ez.fo(33), 0))
            {
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(1825), Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521));
                if (sha512)
                    list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(2034), Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521));
            }
            if (wzjje.hoydj(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ez.fo(22), 0))
                list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(1805), Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1));
            // These two names have no hash gating and come last, so they rank below every other
            // candidate.
            list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(6360), Rebex.Net.SshHostKeyAlgorithm.RSA));
            list.Add(new Tuple<String, Rebex.Net.SshHostKeyAlgorithm>(ez.fo(6352), Rebex.Net.SshHostKeyAlgorithm.DSS));
            return list;
        }

        /// <summary>
        /// Returns if the given host key algorithm is allowed via the
        /// current <see cref="bhxgr"/> settings.
        /// </summary>
        /// <param name="algorithm">Algorithm to be checked.</param>
        /// <returns>True if the algorithm is allowed for use.</returns>
        private bool IsHostKeyAllowed(Rebex.Net.SshHostKeyAlgorithm algorithm)
        {
            return (hostKeyAlgorithms & algorithm) == algorithm;
        }

        internal string divgd(vzujs key, String[] allowedNames)
        {
            Rebex.Net.SshHostKeyAlgorithm keyAlgorithm = key.gwplu;
            Rebex.Net.SshHostKeyAlgorithm certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.None;
            ggwbn certificate = key.goltu;
            int keySize = 0;

            // For a certificate the key is matched as Certificate, and only an RSA certificate
            // supplies keySize. Other keys pass 0, which matters only for the RSA certificate
            // candidate gated on 2048 bits.
            if (certificate != null)
            {
                keyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.Certificate;
                switch (certificate.cpxnt)
                {
                    case Rebex.Security.Certificates.KeyAlgorithm.DSA:
                        certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.DSS;
                        break;
                    case Rebex.Security.Certificates.KeyAlgorithm.RSA:
                        certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.RSA;
                        keySize = certificate.hiucm();
                        break;
                    case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
                        // An unmatched curve leaves certificateKeyAlgorithm as None. No candidate
                        // then passes in xxppi, and the fallback's certificate switch returns
                        // null.
                        string curve = certificate.wsmde();
                        if (curve == ez.fo(192))
                            certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
                        else if (curve == ez.fo(44))
                            certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
                        else if (curve == ez.fo(33))
                            certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
                        else if (curve == ez.fo(22))
                            certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1;
                        break;
                    default:
                        // Certificates with any other key algorithm get no name at all.
                        return null;
                }
            }

            List<string> names;
            // With publicKeyNames set, the choice ignores the key type, the bhxgr flags and
            // allowedNames. Every supported name is filtered by publicKeyNames alone.
            if (publicKeyNames == null)
            {
                names = new List<string>(xxppi(keyAlgorithm, certificateKeyAlgorithm, keySize));
                // A null allowedNames leaves the list unfiltered.
                names = FilterByPreference(names, allowedNames);
            }
            else
            {
                names = new List<string>(sadwa());
                names = FilterByPreference(names, publicKeyNames);
            }

            foreach (string name in names)
            {
                // The ez.fo(6360) name is never chosen from the list; it can only come from the
                // RSA fallback below.
                if (name == ez.fo(6360))
                    continue;
                // The ez.fo(6180) name is taken only when key.llsjp is at least 768. Any other
                // name is returned at once, so list order decides the choice.
                if (name != ez.fo(6180) || key.llsjp >= 768)
                    return name;
            }

            // Reached when filtering left no usable name. The name is then picked by key type
            // alone, ignoring allowedNames, publicKeyNames and bhxgr. Unknown types, and
            // certificates whose key type was not matched, give null.
            switch (keyAlgorithm)
            {
                case Rebex.Net.SshHostKeyAlgorithm.RSA:
                    return ez.fo(6360);
                case Rebex.Net.SshHostKeyAlgorithm.DSS:
                    return ez.fo(6352);
                case Rebex.Net.SshHostKeyAlgorithm.ED25519:
                    return ez.fo(2005);
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                    return ez.fo(1993);
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                    return ez.fo(1845);
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                    return ez.fo(1825);
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
                    return ez.fo(1805);
                case Rebex.Net.SshHostKeyAlgorithm.Certificate:
                    switch (certificateKeyAlgorithm)
                    {
                        case Rebex.Net.SshHostKeyAlgorithm.RSA:
                            return ez.fo(101);
                        case Rebex.Net.SshHostKeyAlgorithm.DSS:
                            return ez.fo(85);
                        case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                            return ez.fo(1956);
                        case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                            return ez.fo(1935);
                        case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                            return ez.fo(2034);
                        default:
                            return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets a list of public key algorithms for the server's public key.
        /// </summary>
        /// <param name="names">A list of allowed host key algorithms; in order of preference.
        /// Names must match the
        /// <see href="http://www.iana.org/assignments/ssh-parameters/ssh-parameters.xml">Public Key Algorithm Names</see>
        /// registered with IANA or to be understood by the peer.</param>
        /// <exception cref="InvalidOperationException">This operation is not permitted on this object.</exception>
        public void ydzky(params string[] names)
        {
            CheckWritable();

            if (names == null || names.Length == 0)
                publicKeyNames = null;
            else
                publicKeyNames = (string[])names.Clone();
        }

        /// <summary>
        /// Gets a list of allowed public key algorithms. 
        /// </summary>
        /// <returns>A list of allowed public key algorithms.</returns>
        public string[] jusfw()
        {
            if (this.publicKeyNames == null)
                return null;
            return (string[])this.publicKeyNames.Clone();
        }

        internal string[] kdxyg()
        {
            // check against supported host key algorithms
            string[] supported = sadwa();

            // Without publicKeyNames, every supported name is returned. Otherwise the user's order
            // is kept and unsupported names are dropped.
            if (this.publicKeyNames == null)
                return supported;

            var res = new List<String>();
            foreach (var name in this.publicKeyNames)
            {
                // Exact ordinal match against the supported names.
                if (System.Array.IndexOf(supported, name) >= 0)
                    res.Add(name);
            }
            return res.ToArray();
        }

        /// <summary>
        /// Gets or sets the lowest number of bits of diffie hellman key.
        /// </summary>
        /// <remarks>Minimum value is 512, maximum value is 16384. Default minimum value is 1024.</remarks>
        /// <exception cref="ArgumentOutOfRangeException">Value is out of the supported range.</exception>
        public int ydfuc {
            get { return minGroupSize; }
            set
            {
                // Inclusive range of 512..16384. 512 and 16384 pass, and 511 throws.
                if (value < 512 || value > 16384)
                    throw urljy.ymwlz(ez.fo(25578), value, ez.fo(3716));
                minGroupSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the highest number of bits of diffie hellman key.
        /// </summary>
        /// <remarks>Minimum value is 512, maximum value is 16384. Default maximum value is 4096.</remarks>
        /// <exception cref="ArgumentOutOfRangeException">Value is out of the supported range.</exception>
        public int vosup{
            get { return maxGroupSize; }
            set
            {
                if (value < 512 || value > 16384)
                    throw urljy.ymwlz(ez.fo(25578), value, ez.fo(3716));
                maxGroupSize = value;
            }
        }

        /// <summary>
        /// Gets or sets which order of names is returned by <see cref="yoxpo"/>.
        /// </summary>
        public bool npvst
        {
            get { return preferCompression; }
            set { preferCompression = value; }
        }

        /// <summary>
        /// Gets or sets the maximum number of authentication attempts (failed requests) allowed for SSH server.
        /// </summary>
        /// <remarks>Minimum value is 0, maximum value is 9. Default is 5.</remarks>
        /// <exception cref="ArgumentOutOfRangeException">Value is out of the supported range.</exception>
        public int ikwxj
        {
            get { return maxAuthenticationAttempts; }
            set
            {
                // Inclusive range of 0..9.
                if (value < 0 || value > 9)
                    throw urljy.ymwlz(ez.fo(25578), value, ez.fo(3826));
                maxAuthenticationAttempts = value;
            }
        }

        /// <summary>
        /// Gets or sets an explicit result for <see cref="gkmql"/>.
        /// </summary>
        /// <value>Null for automatic detection, true/false to enable/disable.</value>
        public bool? beckn
        {
            get { return legacyOverride; }
            set { legacyOverride = value; }
        }

        internal bool gkmql(string serverVersion, ophxr serverAlgorithms)
        {
            // An explicit override wins over all detection. Only when it is null are serverVersion
            // and serverAlgorithms read, and they must then be non-null.
            System.Nullable<bool> explicitValue = legacyOverride;
            if (explicitValue.HasValue)
                return explicitValue.Value;

            bool enabled = true;
            // The third marker is matched ignoring case; the other version markers are ordinal.
            if (serverVersion.IndexOf(ez.fo(3646), StringComparison.Ordinal) >= 0)
                enabled = false;
            else if (serverVersion.IndexOf(ez.fo(3636), StringComparison.Ordinal) >= 0)
                enabled = false;
            else if (serverVersion.IndexOf(ez.fo(3635), StringComparison.OrdinalIgnoreCase) >= 0)
                enabled = false;
            else if (serverVersion.Length >= 9)
            {
                var index = serverVersion.IndexOf(ez.fo(3623), StringComparison.Ordinal);
                if (index >= 0)
                {
                    // The character eight places after the match start is read as a digit by
                    // subtracting '0'. '3' gives 3 and keeps the setting enabled. '5' gives 5 and
                    // '.' gives -2; both fall outside 2..4 and disable it.
                    var major = serverVersion[index + 8] - '0';
                    if (major < 2 || major > 4)
                        enabled = false;
                }
            }
            // The disabling checks come before the ez.fo(3608) test, so a version that matches
            // both still returns false.
            if (!enabled)
                return false;

            if (serverVersion.IndexOf(ez.fo(3608), StringComparison.Ordinal) >= 0)
                return true;

            // A single name containing the marker, in any of the three server lists, turns the
            // result off. The ez.fo(3608) version match above returns true before these lists are
            // read.
            foreach (string v in serverAlgorithms.ovvwz)
            {
                if (v.IndexOf(ez.fo(3597), StringComparison.Ordinal) >= 0)
                    return false;
            }
            foreach (string v in serverAlgorithms.fbdkf)
            {
                if (v.IndexOf(ez.fo(3597), StringComparison.Ordinal) >= 0)
                    return false;
            }
            foreach (string v in serverAlgorithms.feopk)
            {
                if (v.IndexOf(ez.fo(3594), StringComparison.Ordinal) >= 0)
                    return false;
            }
            return true;
        }

        internal int isjlj(int windowSize, string peerVersion)
        {
            // Peers matching ez.fo(3591) get a window of at least 2097152, so 1048576 becomes
            // 2097152 and 4194304 stays. peerVersion must be non-null here.
            if (peerVersion.IndexOf(ez.fo(3591), StringComparison.Ordinal) >= 0)
                return Math.Max(windowSize, 2097152);
            return windowSize;
        }

        internal int zdjtn(string peerVersion)
        {
            // Peers matching ez.fo(3693) get at most 32768, so the default 129024 becomes 32768
            // and 16384 stays. peerVersion must be non-null here.
            if (peerVersion.IndexOf(ez.fo(3693), StringComparison.Ordinal) >= 0)
                return Math.Min(maxPacketLength, 32768);
            return maxPacketLength;
        }

        /// <summary>
        /// Gets or sets the maximum allowed decoded packet length.
        /// </summary>
        /// <remarks>Minimum value is 4096, maximum value is 131072. Default value is 129024.</remarks>
        /// <exception cref="ArgumentOutOfRangeException">Value is not in the valid range.</exception>
        public int qqkhe {
            get { return maxPacketLength; }
            set
            {
                // Inclusive range of 4096..131072; the default of 129024 lies inside it.
                if (value < 4096 || value > 131072)
                    throw urljy.ymwlz(ez.fo(25578), value, ez.fo(3683));
                maxPacketLength = value;
            }
        }

        internal Func<bool, Byte[], Byte[], ICryptoTransform> lotbx
        {
            get { return aesCtrFactory; }
            set { aesCtrFactory = value; }
        }

        object pfulw.ubxxc(string name)
        {
            // The stored flag means disabled, so it is negated here. A true written through spiid
            // reads back as true.
            if (name == ez.fo(3509))
                return !extensionNegotiationDisabled;
            if (name == ez.fo(3490))
                return publicKeyNames;
            if (name == ez.fo(3470))
                return softwareVersion;
            if (name == ez.fo(3582))
                return lotbx;
            // Unknown names throw, both here and in spiid.
            throw new InvalidOperationException(ez.fo(26266));
        }

        void pfulw.spiid(string name, object value)
        {
            if (name == ez.fo(3509))
            {
                // Only a boxed true enables negotiation. False, null or any value that is not a
                // bool disables it.
                extensionNegotiationDisabled = !(value is bool b) || !b;
                return;
            }

            if (name == ez.fo(3490))
            {
                // Any value that is not a string array clears the list. Unlike ydzky, this keeps
                // an empty array, and FilterByPreference then yields no names.
                publicKeyNames = value as string[];
                return;
            }

            if (name == ez.fo(3470))
            {
                softwareVersion = value as string;
                return;
            }

            if (name == ez.fo(3582))
            {
                var factory = value as Func<bool, Byte[], Byte[], ICryptoTransform>;
                // A matching delegate has its declaring assembly passed to lclfy.kskqz before it
                // is stored. Null clears the factory, and any other type throws.
                if (factory != null)
                    lclfy.kskqz(factory.Method.DeclaringType.Assembly);
                else if (value != null)
                    throw new ArgumentException(ez.fo(3564));
                lotbx = factory;
                return;
            }

            throw new InvalidOperationException(ez.fo(26266));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="mvusd"/> class.
        /// </summary>
        public mvusd()
        {
        }

        internal String jlqxh()
        {
            string prefix = ez.fo(3550);
            int productId = zrrqe.anvwj().aegyb;
            // The ?? binds inside the parentheses, so a set softwareVersion replaces the whole
            // middle part, product id included. With softwareVersion null and productId 7, the
            // result is prefix, then the ez.fo(3543) text, then "7", then the ez.fo(3525) text.
            return prefix + (this.softwareVersion ?? ez.fo(3543) + productId.ToString() + ez.fo(3525));
        }

        /// <summary>
        /// A fresh instance has no softwareVersion, so this always yields the default form with the
        /// product id.
        /// </summary>
        internal static String cagkr() {
            return new mvusd().jlqxh();
        }
    }
}
