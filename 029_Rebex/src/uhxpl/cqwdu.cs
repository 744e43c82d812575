/*
 * Holds the algorithms chosen for an SSH session, one set for each direction, and turns algorithm
 * name strings into enum values. The internal constructor reads the MAC, cipher and compression
 * settings for each direction from the objects it is given. It stores the key exchange and host
 * key enums together with their names, and it works out the host key hash from the host key name.
 * The static lookups ageth and bkqbt turn a name into an enum; for key exchange they also give
 * hash, group and curve details. A null or unmatched name gives None. ToString joins the stored
 * names into a single summary line.
 */
using System;
using System.Text;

using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace uhxpl
{
    /// <summary>
    /// Represents the algorithms used in the SSH session.
    /// </summary>
    public class cqwdu
    {
        /// <summary>
        /// outMac and inMac stay SshMacAlgorithm.None when the constructor receives a null MAC
        /// object, and their name fields then stay null.
        /// </summary>
        private SshMacAlgorithm outMac;
        private string outMacName;
        private SshMacAlgorithm inMac;
        private string inMacName;

        /// <summary>
        /// Cipher enum, parameters and name for each direction, all read from the cipher object
        /// passed to the constructor.
        /// </summary>
        private SshEncryptionAlgorithm outCipher;
        private louwe outCipherParameters;
        private string outCipherName;
        private SshEncryptionAlgorithm inCipher;
        private louwe inCipherParameters;
        private string inCipherName;
        private bool outCompressed;
        private bool inCompressed;

        /// <summary>
        /// Key exchange and host key values are stored as given. hostKeyHash is worked out from the
        /// host key name during construction and is converted to a SignatureHashAlgorithm on every
        /// read through yxftf.
        /// </summary>
        private SshKeyExchangeAlgorithm keyExchange;
        private string keyExchangeName;
        private SshHostKeyAlgorithm hostKey;
        private string hostKeyName;
        private HashingAlgorithmId hostKeyHash;

        /// <summary>
        /// Gets the MAC algorithm used for the outgoing channel (from client to server).
        /// </summary>
        public SshMacAlgorithm vyhpm { get { return this.outMac; } }

        /// <summary>
        /// Gets the specific name of the MAC algorithm used for the outgoing channel (from client to server).
        /// </summary>
        public string gkroy { get { return this.outMacName; } }

        /// <summary>
        /// Gets the MAC algorithm used for the incoming channel (from server to client).
        /// </summary>
        public SshMacAlgorithm safxo { get { return this.inMac; } }

        /// <summary>
        /// Gets the specific name of the MAC algorithm used for the incoming channel (from server to client).
        /// </summary>
        public string neuqm { get { return this.inMacName; } }

        /// <summary>
        /// Gets the cipher algorithm used for the outgoing channel (from client to server).
        /// </summary>
        public SshEncryptionAlgorithm gzpon { get { return this.outCipher; } }

        /// <summary>
        /// Gets the specific parameters for the cipher algorithm used for the outgoing channel (from client to server).
        /// </summary>
        public louwe lshkt { get { return this.outCipherParameters; } }

        /// <summary>
        /// Gets the specific name of the the cipher algorithm used for the outgoing channel (from client to server).
        /// </summary>
        public string lzgts { get { return this.outCipherName; } }

        /// <summary>
        /// Gets the cipher algorithm used for the incoming channel (from server to client).
        /// </summary>
        public SshEncryptionAlgorithm zhaid { get { return this.inCipher; } }

        /// <summary>
        /// Gets the specific parameters for the cipher algorithm used for the incoming channel (from server to client).
        /// </summary>
        public louwe gtfii { get { return this.inCipherParameters; } }

        /// <summary>
        /// Gets the specific name of the the cipher algorithm used for the incoming channel (from server to client).
        /// </summary>
        public string zokmh { get { return this.inCipherName; } }

        /// <summary>
        /// Gets the key exchange algorithm used for connection initialization.
        /// </summary>
        public SshKeyExchangeAlgorithm yzwzw { get { return this.keyExchange; } }

        /// <summary>
        /// Gets the specific name of the the key exchange algorithm used for connection initialization.
        /// </summary>
        public string vyhwx { get { return this.keyExchangeName; } }

        /// <summary>
        /// Gets the algorithm used for the host key.
        /// </summary>
        public SshHostKeyAlgorithm ucyyp { get { return this.hostKey; } }

        /// <summary>
        /// Gets the specific name of the the algorithm used for the host key.
        /// </summary>
        public string wkoln { get { return this.hostKeyName; } }

        /// <summary>
        /// Gets the hashing algorithm used for the server host key.
        /// </summary>
        public SignatureHashAlgorithm yxftf { get { return obyee.ycxrl(this.hostKeyHash); } }

        /// <summary>
        /// Gets a value indicating whether the compression is enabled for the outgoing channel (from client to server).
        /// </summary>
        public bool assuy { get { return this.outCompressed; } }

        /// <summary>
        /// Gets a value indicating whether the compression is enabled for the incoming channel (from server to client).
        /// </summary>
        public bool rzolp { get { return this.inCompressed; } }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="cqwdu"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="cqwdu"/>.</returns>
        public override string ToString()
        {
            // The summary starts with a prefix, then the key exchange and host key names, then the
            // outgoing and incoming cipher names. ez.fo(25568) separates the groups and ez.fo(602)
            // separates the two directions within a group.
            var sb = new StringBuilder(ez.fo(608));
            sb.Append(this.keyExchangeName);
            sb.Append(ez.fo(25568));
            sb.Append(this.hostKeyName);
            sb.Append(ez.fo(25568));
            sb.Append(this.outCipherName);
            sb.Append(ez.fo(602));
            sb.Append(this.inCipherName);

            // The MAC pair is added only when at least one direction has a MAC. A direction whose
            // MAC name is null falls back to its cipher name, so a direction without a MAC object
            // shows its cipher name in that slot.
            if (this.outMac != SshMacAlgorithm.None || this.inMac != SshMacAlgorithm.None)
            {
                sb.Append(ez.fo(25568));
                sb.Append(this.outMacName ?? this.outCipherName);
                sb.Append(ez.fo(602));
                sb.Append(this.inMacName ?? this.inCipherName);
            }

            // Compression is shown only when it is on in at least one direction. Each direction
            // then prints one of two fixed strings, chosen by its flag.
            if (this.outCompressed || this.inCompressed)
            {
                sb.Append(ez.fo(25568));
                sb.Append(this.outCompressed ? ez.fo(8189) : ez.fo(28590));
                sb.Append(ez.fo(602));
                sb.Append(this.inCompressed ? ez.fo(8189) : ez.fo(28590));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Maps a key exchange name to its enum and fills the out values. sha is the exchange hash.
        /// requiredBits is 2 or 14 to 18 for the fixed groups, -1 for the curve-based names, and 0
        /// otherwise. publicKeyBits and curveName describe the curve. A switch on length and then
        /// on one character narrows the choice before a single full string comparison.
        /// </summary>
        internal static SshKeyExchangeAlgorithm ageth(
            string name,
            out HashingAlgorithmId sha,
            out int requiredBits,
            out int publicKeyBits,
            out string curveName
        )
        {
            // Defaults are set first, so every return path leaves all out parameters assigned,
            // including the group-exchange paths that set only sha.
            requiredBits = 0;
            publicKeyBits = 0;
            curveName = null;

            if (name != null)
            {
                // For a 29-character name, the character at index 21 selects exactly one
                // candidate. For example, '4' leads only to the comparison with ez.fo(419); a
                // match gives SHA256 and requiredBits 14. A name with the right length but
                // different content falls through to None.
                switch (name.Length)
                {
                    case 29:
                        switch (name[21])
                        {
                            case '4':
                                if (name == ez.fo(419))
                                {
                                    sha = HashingAlgorithmId.SHA256;
                                    requiredBits = 14;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
                                }

                                break;
                            // Characters '5' to '8' each select a SHA512 variant. requiredBits
                            // goes 15, 16, 17, 18 while the enum stays
                            // DiffieHellmanOakleyGroupSHA512, so only requiredBits tells these
                            // four apart.
                            case '5':
                                if (name == ez.fo(385))
                                {
                                    sha = HashingAlgorithmId.SHA512;
                                    requiredBits = 15;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }

                                break;
                            case '6':
                                if (name == ez.fo(487))
                                {
                                    sha = HashingAlgorithmId.SHA512;
                                    requiredBits = 16;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }

                                break;
                            case '7':
                                if (name == ez.fo(453))
                                {
                                    sha = HashingAlgorithmId.SHA512;
                                    requiredBits = 17;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }

                                break;
                            case '8':
                                if (name == ez.fo(299))
                                {
                                    sha = HashingAlgorithmId.SHA512;
                                    requiredBits = 18;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }

                                break;
                        }

                        break;

                    // 18-character names choose among three curves by the character at index 15.
                    // Each sets the curve name, publicKeyBits (256, 384 or 521) and the matching
                    // hash, with requiredBits -1.
                    case 18:
                        switch (name[15])
                        {
                            case '2':
                                if (name == ez.fo(321))
                                {
                                    sha = HashingAlgorithmId.SHA256;
                                    curveName = ez.fo(192);
                                    publicKeyBits = 256;
                                    requiredBits = -1;
                                    return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
                                }

                                break;
                            case '3':
                                if (name == ez.fo(172))
                                {
                                    sha = HashingAlgorithmId.SHA384;
                                    curveName = ez.fo(44);
                                    publicKeyBits = 384;
                                    requiredBits = -1;
                                    return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
                                }

                                break;
                            case '5':
                                if (name == ez.fo(159))
                                {
                                    sha = HashingAlgorithmId.SHA512;
                                    curveName = ez.fo(33);
                                    publicKeyBits = 521;
                                    requiredBits = -1;
                                    return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
                                }

                                break;
                        }

                        break;

                    case 26:
                        if (name == ez.fo(596))
                        {
                            sha = HashingAlgorithmId.SHA1;
                            requiredBits = 2;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
                        }

                        break;

                    case 27:
                        if (name == ez.fo(447))
                        {
                            sha = HashingAlgorithmId.SHA1;
                            requiredBits = 14;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
                        }

                        break;

                    // The two group-exchange names set only sha, so requiredBits and publicKeyBits
                    // stay 0 and curveName stays null.
                    case 34:
                        if (name == ez.fo(265))
                        {
                            sha = HashingAlgorithmId.SHA1;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
                        }

                        break;

                    case 36:
                        if (name == ez.fo(356))
                        {
                            sha = HashingAlgorithmId.SHA256;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
                        }

                        break;

                    case 22:
                        if (name == ez.fo(138))
                        {
                            sha = HashingAlgorithmId.SHA256;
                            curveName = ez.fo(22);
                            publicKeyBits = 256;
                            requiredBits = -1;
                            return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
                        }

                        break;

                    // Two names, of lengths 17 and 28, both map to Curve25519. The length decides
                    // which string to compare against, so either form gives the same results.
                    case 17:
                    case 28:
                        if (name == ez.fo(name.Length == 17 ? 241 : 227))
                        {
                            sha = HashingAlgorithmId.SHA256;
                            curveName = ez.fo(11);
                            publicKeyBits = 256;
                            requiredBits = -1;
                            return SshKeyExchangeAlgorithm.Curve25519;
                        }

                        break;
                }
            }

            // A null or unrecognized name ends here with None and a default hash, and the other
            // out values keep their zero or null defaults.
            sha = default(HashingAlgorithmId);
            return SshKeyExchangeAlgorithm.None;
        }

        /// <summary>
        /// Maps a host key name to its enum with the same length-then-character dispatch. Several
        /// names share one result: four names across three lengths return RSA and seven names
        /// return Certificate, so the enum alone does not identify the name. A null or unknown name
        /// gives None.
        /// </summary>
        internal static SshHostKeyAlgorithm bkqbt(string name)
        {
            if (name != null)
            {
                switch (name.Length)
                {
                    case 7:
                        switch (name[4])
                        {
                            case 'd':
                                if (name == ez.fo(6352))
                                {
                                    return SshHostKeyAlgorithm.DSS;
                                }

                                break;
                            case 'r':
                                if (name == ez.fo(6360))
                                {
                                    return SshHostKeyAlgorithm.RSA;
                                }

                                break;
                        }

                        break;

                    // For 12-character names, index 9 chooses between two strings, and both return
                    // RSA.
                    case 12:
                        switch (name[9])
                        {
                            case '2':
                                if (name == ez.fo(6199))
                                {
                                    return SshHostKeyAlgorithm.RSA;
                                }

                                break;
                            case '5':
                                if (name == ez.fo(6180))
                                {
                                    return SshHostKeyAlgorithm.RSA;
                                }

                                break;
                        }

                        break;

                    case 15:
                        switch (name[12])
                        {
                            case 'd':
                                if (name == ez.fo(85))
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }

                                break;
                            case 'r':
                                if (name == ez.fo(101))
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }

                                break;
                        }

                        break;

                    // 19-character names map to the three ECDSA curve values by the character at
                    // index 16. 26-character names use index 23 instead and return Certificate in
                    // every matching case.
                    case 19:
                        switch (name[16])
                        {
                            case '2':
                                if (name == ez.fo(1993))
                                {
                                    return SshHostKeyAlgorithm.ECDsaNistP256;
                                }

                                break;
                            case '3':
                                if (name == ez.fo(1845))
                                {
                                    return SshHostKeyAlgorithm.ECDsaNistP384;
                                }

                                break;
                            case '5':
                                if (name == ez.fo(1825))
                                {
                                    return SshHostKeyAlgorithm.ECDsaNistP521;
                                }

                                break;
                        }

                        break;

                    case 26:
                        switch (name[23])
                        {
                            case '2':
                                if (name == ez.fo(1956))
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }

                                break;
                            case '3':
                                if (name == ez.fo(1935))
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }

                                break;
                            case '5':
                                if (name == ez.fo(2034))
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }

                                break;
                        }

                        break;

                    case 30:
                        if (name == ez.fo(69))
                        {
                            return SshHostKeyAlgorithm.Certificate;
                        }

                        break;

                    case 11:
                        if (name == ez.fo(2005))
                        {
                            return SshHostKeyAlgorithm.ED25519;
                        }

                        break;

                    case 21:
                        if (name == ez.fo(127))
                        {
                            return SshHostKeyAlgorithm.Certificate;
                        }

                        break;

                    case 22:
                        if (name == ez.fo(6344))
                        {
                            return SshHostKeyAlgorithm.RSA;
                        }

                        break;

                    case 23:
                        if (name == ez.fo(1805))
                        {
                            return SshHostKeyAlgorithm.ECDsaSecp256k1;
                        }

                        break;
                }
            }

            return SshHostKeyAlgorithm.None;
        }

        /// <summary>
        /// Used only for the shared instance wydwc, so every field of that instance keeps its
        /// default value.
        /// </summary>
        private cqwdu()
        {
        }

        internal cqwdu(
            jjmre sendMac,
            jjmre recvMac,
            wnvfk sendCipher,
            wnvfk recvCipher,
            SshKeyExchangeAlgorithm kex,
            string kexAlg,
            SshHostKeyAlgorithm hostKey,
            string hostKeyAlg,
            bool sendZlib,
            bool recvZlib
        )
        {
            // A null MAC object leaves this direction at None with a null name, which ToString
            // then replaces with the cipher name.
            if (sendMac != null)
            {
                this.outMac = sendMac.bwwlo;
                this.outMacName = sendMac.iremg;
            }
            else
            {
                this.outMac = SshMacAlgorithm.None;
            }

            // Both cipher objects are used without a null check, so both must be supplied.
            this.outCipher = sendCipher.ypkmt;
            this.outCipherParameters = sendCipher.rmnrr();
            this.outCipherName = sendCipher.ujsod;

            if (recvMac != null)
            {
                this.inMac = recvMac.bwwlo;
                this.inMacName = recvMac.iremg;
            }
            else
            {
                this.inMac = SshMacAlgorithm.None;
            }

            this.inCipher = recvCipher.ypkmt;
            this.inCipherParameters = recvCipher.rmnrr();
            this.inCipherName = recvCipher.ujsod;

            this.keyExchange = kex;
            this.keyExchangeName = kexAlg;
            this.hostKey = hostKey;
            this.hostKeyName = hostKeyAlg;
            // The host key hash is worked out once here, so later reads depend only on the host
            // key name passed in.
            this.hostKeyHash = hsluw.usopv(hostKeyAlg);
            this.outCompressed = sendZlib;
            this.inCompressed = recvZlib;
        }

        /// <summary>
        /// Shared instance built with the private constructor, with all names null and all enums at
        /// their default values.
        /// </summary>
        internal static readonly cqwdu wydwc = new cqwdu();
    }
}
