/*
 * Holds the algorithms negotiated for one SSH session: MAC and cipher for each direction, key
 * exchange and host key, each as an enum plus a name string, and three flags. The internal
 * constructor takes each value from the negotiation results and derives the host key hashing id
 * from the host key name; rldbp maps that id to a SignatureHashAlgorithm on every read. Two static
 * parsers turn wire names into enums: kmmbg for key exchange, which also yields hash, group
 * number, key size and curve name, and xmexi for host keys. amywt is a shared instance whose
 * fields all keep their default values.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Text;

namespace ypucw
{
    /// <summary>
    /// Represents negotiated algorithms between client or server in one SSH session.
    /// </summary>
    public class kfapb
    {
        /// <summary>
        /// Set from the first MAC descriptor in the constructor; when that descriptor is null this
        /// is None and syosr stays null.
        /// </summary>
        private SshMacAlgorithm dcljh;
        private string syosr;
        private SshMacAlgorithm oprco;
        private string xrjsz;
        private SshEncryptionAlgorithm lmvzz;
        /// <summary>
        /// Mode returned by the gmhuk() call on the client-to-server cipher descriptor; pdpvh comes
        /// the same way from the other direction.
        /// </summary>
        private qfcct etwpv;
        private string dhrln;
        private SshEncryptionAlgorithm zdryl;
        private qfcct pdpvh;
        private string lbzie;
        private bool nbdhn;           // true if the first SSH packet follows and guesses wrong kex algorithm
        private bool ztxbg;           // true if the first SSH packet follows and guesses wrong host key algorithm
        private bool lyhtm;          // true if ext-info was negotiated
        private SshKeyExchangeAlgorithm wetxu;
        private string yhmvx;
        private SshHostKeyAlgorithm bwwrq;
        private string ylnew;
        /// <summary>
        /// Derived once in the constructor from the host key name, so rldbp always matches ylnew;
        /// on amywt it is the default value.
        /// </summary>
        private HashingAlgorithmId gcvte;

        /// <summary>Client cipher to server MAC name.</summary>
        public SshMacAlgorithm yrrcr
        {
            get { return dcljh; }
        }

        /// <summary>Custom client cipher to server MAC name.</summary>
        public string gozcn
        {
            get { return syosr; }
        }

        /// <summary>Client cipher to server encryption name.</summary>
        public SshEncryptionAlgorithm ynbfm
        {
            get { return lmvzz; }
        }

        /// <summary>Client cipher to server encryption mode.</summary>
        public qfcct strjc
        {
            get { return etwpv; }
        }

        /// <summary>Custom client cipher to server encryption algorithm name.</summary>
        public string nmfas
        {
            get { return dhrln; }
        }

        /// <summary>Server cipher to client MAC algorithm.</summary>
        public SshMacAlgorithm gqrhb
        {
            get { return oprco; }
        }

        /// <summary>Custom server cipher to client MAC algorithm name.</summary>
        public string hjuhr
        {
            get { return xrjsz; }
        }

        /// <summary>Server cipher to client encryption algorithm.</summary>
        public SshEncryptionAlgorithm jutem
        {
            get { return zdryl; }
        }

        /// <summary>Server cipher to client encryption mode.</summary>
        public qfcct ennpb
        {
            get { return pdpvh; }
        }

        /// <summary>Custom server cipher to client encryption algorithm name.</summary>
        public string doejx
        {
            get { return lbzie; }
        }

        /// <summary>Key exchange method.</summary>
        public SshKeyExchangeAlgorithm rtnxp
        {
            get { return wetxu; }
        }

        /// <summary>Custom key exchange algorithm name.</summary>
        public string zxigf
        {
            get { return yhmvx; }
        }

        /// <summary>Host key algorithm.</summary>
        public SshHostKeyAlgorithm kdhlj
        {
            get { return bwwrq; }
        }

        /// <summary>Custom host key algorithm name.</summary>
        public string fflgd
        {
            get { return ylnew; }
        }

        /// <summary>Represents SignatureHashAlgorithm (that relates to Host key algorithm).</summary>
        public SignatureHashAlgorithm rldbp
        {
            // Mapped on each read rather than stored, so only gcvte has to be kept in step with
            // the host key name.
            get { return dspkh.prfgs(gcvte); }
        }

        /// <summary>True if the first SSH packet follows and guesses wrong kex algorithm.</summary>
        public bool jtcqe
        {
            get { return nbdhn; }
        }

        /// <summary>True if the first SSH packet follows and guesses wrong host key algorithm.</summary>
        public bool jhegb
        {
            get { return ztxbg; }
        }

        /// <summary>True if ext-info was negotiated.</summary>
        public bool knwwz
        {
            get { return lyhtm; }
        }

        /// <summary>
        /// Builds a one-line summary: key exchange name, host key name, then the two cipher names.
        /// The MAC pair and the guess flags are added only when they carry information. A null name
        /// appends nothing, so on amywt the result is just the prefix.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // There is no space after the colon, so the key exchange name follows it directly.
            sb.Append("SSH negotiated algorithms:");
            sb.Append(yhmvx);
            sb.Append(" ");
            sb.Append(ylnew);
            sb.Append(" ");
            sb.Append(dhrln);
            sb.Append(" ");
            sb.Append(lbzie);
            // Compares against the enum's zero value. With both MACs at zero the MAC section is
            // left out completely.
            if (dcljh != 0 || oprco != 0)
            {
                sb.Append(" ");
                // When no custom MAC name is stored, the cipher name for the same direction is
                // printed in its place, so the MAC section still has two entries.
                sb.Append(syosr ?? dhrln);
                sb.Append(" ");
                sb.Append(xrjsz ?? lbzie);
            }
            // Printed as "+" or "-" in kex, host key order. For example, a wrong kex guess alone
            // gives " + -"; with neither flag set nothing is added.
            if (nbdhn || ztxbg)
            {
                sb.Append(" ");
                sb.Append(nbdhn ? "+" : "-");
                sb.Append(" ");
                sb.Append(ztxbg ? "+" : "-");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Parses a key exchange name. p1 is the exchange hash, p2 is the group number (-1 for
        /// curve-based methods, 0 for group exchange), p3 is the curve key size in bits (0
        /// otherwise) and p4 is the curve name. For null or unknown names it returns None with p1
        /// at default, 0, 0 and null. Each case first narrows by length and one character, then
        /// compares the full string, so a name that only shares length and character still falls
        /// through to None.
        /// </summary>
        internal static SshKeyExchangeAlgorithm kmmbg(string p0, out HashingAlgorithmId p1, out int p2, out int p3, out string p4)
        {
            // The defaults are set up front so that branches that do not assign them (the plain DH
            // and group-exchange ones) still return 0, 0 and null.
            p2 = 0;
            p3 = 0;
            p4 = null;

            if (p0 != null)
            {
                switch (p0.Length)
                {
                    case 18:
                        // Index 15 is the first digit of the curve size: "ecdh-sha2-nistp384" has
                        // length 18 and p0[15] == '3', which selects the SHA384 branch.
                        switch (p0[15])
                        {
                            case '2':
                                if (p0 == "ecdh-sha2-nistp256")
                                {
                                    p1 = HashingAlgorithmId.SHA256;
                                    p4 = "nistp256";
                                    p3 = 256;
                                    // -1 marks an elliptic-curve exchange that has no group
                                    // number, so it is distinct from the 0 left by group exchange.
                                    p2 = -1;
                                    return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
                                }
                                break;
                            case '3':
                                if (p0 == "ecdh-sha2-nistp384")
                                {
                                    p1 = HashingAlgorithmId.SHA384;
                                    p4 = "nistp384";
                                    p3 = 384;
                                    p2 = -1;
                                    return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
                                }
                                break;
                            case '5':
                                if (p0 == "ecdh-sha2-nistp521")
                                {
                                    p1 = HashingAlgorithmId.SHA512;
                                    p4 = "nistp521";
                                    p3 = 521;
                                    p2 = -1;
                                    return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
                                }
                                break;
                        }
                        break;
                    case 19:
                        if (p0 == "ecdh-sha2-secp256k1")
                        {
                            p1 = HashingAlgorithmId.SHA256;
                            p4 = "secp256k1";
                            p3 = 256;
                            p2 = -1;
                            return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
                        }
                        break;
                    // "diffie-hellman-group1-sha1" is 26 characters and
                    // "diffie-hellman-group14-sha1" is 27, so the length alone tells them apart.
                    case 26:
                        if (p0 == "diffie-hellman-group1-sha1")
                        {
                            p1 = HashingAlgorithmId.SHA1;
                            p2 = 2;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
                        }
                        break;
                    case 27:
                        if (p0 == "diffie-hellman-group14-sha1")
                        {
                            p1 = HashingAlgorithmId.SHA1;
                            p2 = 14;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
                        }
                        break;
                    case 29:
                        // Index 21 is the second digit of the group number. For
                        // "diffie-hellman-group16-sha512" (length 29) p0[21] is '6', so p1 is
                        // SHA512 and p2 is 16.
                        switch (p0[21])
                        {
                            case '4':
                                if (p0 == "diffie-hellman-group14-sha256")
                                {
                                    p1 = HashingAlgorithmId.SHA256;
                                    p2 = 14;
                                    // Group 14 with SHA-256 has its own enum value, while groups
                                    // 15 to 18 all share DiffieHellmanOakleyGroupSHA512 below, so
                                    // for those only p2 identifies the group.
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
                                }
                                break;
                            case '5':
                                if (p0 == "diffie-hellman-group15-sha512")
                                {
                                    p1 = HashingAlgorithmId.SHA512;
                                    p2 = 15;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }
                                break;
                            case '6':
                                if (p0 == "diffie-hellman-group16-sha512")
                                {
                                    p1 = HashingAlgorithmId.SHA512;
                                    p2 = 16;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }
                                break;
                            case '7':
                                if (p0 == "diffie-hellman-group17-sha512")
                                {
                                    p1 = HashingAlgorithmId.SHA512;
                                    p2 = 17;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }
                                break;
                            case '8':
                                if (p0 == "diffie-hellman-group18-sha512")
                                {
                                    p1 = HashingAlgorithmId.SHA512;
                                    p2 = 18;
                                    return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
                                }
                                break;
                        }
                        break;
                    // Group exchange leaves p2, p3 and p4 at their defaults, because no fixed
                    // group or curve is named here.
                    case 34:
                        if (p0 == "diffie-hellman-group-exchange-sha1")
                        {
                            p1 = HashingAlgorithmId.SHA1;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
                        }
                        break;
                    case 36:
                        if (p0 == "diffie-hellman-group-exchange-sha256")
                        {
                            p1 = HashingAlgorithmId.SHA256;
                            return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
                        }
                        break;
                    // The two lengths belong to "curve25519-sha256" (17) and its "@libssh.org"
                    // form (28). Both give the same result, so callers cannot tell which name was
                    // offered.
                    case 17:
                    case 28:
                        if (p0 == "curve25519-sha256" || p0 == "curve25519-sha256@libssh.org")
                        {
                            p1 = HashingAlgorithmId.SHA256;
                            p4 = "curve25519";
                            p3 = 256;
                            p2 = -1;
                            return SshKeyExchangeAlgorithm.Curve25519;
                        }
                        break;
                }
            }
            // p1 has to be assigned on every path because it is an out parameter; here it gets the
            // enum default for unknown names.
            p1 = default(HashingAlgorithmId);
            return SshKeyExchangeAlgorithm.None;
        }

        /// <summary>
        /// Maps a host key algorithm name to its enum in the same way: switch on length, then on
        /// one character, then compare the whole string. For null or unmatched names it returns
        /// None. Several distinct names map to RSA or to Certificate, so the enum alone does not
        /// keep the original name; callers keep the string separately (ylnew).
        /// </summary>
        internal static SshHostKeyAlgorithm xmexi(string algorithm)
        {
            if (algorithm != null)
            {
                int length = algorithm.Length;
                // Splits the names into short ones, handled by a switch, and longer ones, handled
                // by explicit length checks.
                if (length <= 23)
                {
                    switch (length)
                    {
                        case 7:
                            // Index 4 is the first letter after "ssh-", which separates "ssh-dss"
                            // from "ssh-rsa".
                            switch (algorithm[4])
                            {
                                case 'd':
                                    if (algorithm == "ssh-dss")
                                    {
                                        return SshHostKeyAlgorithm.DSS;
                                    }
                                    break;
                                case 'r':
                                    if (algorithm == "ssh-rsa")
                                    {
                                        return SshHostKeyAlgorithm.RSA;
                                    }
                                    break;
                            }
                            break;
                        case 11:
                            if (algorithm == "ssh-ed25519")
                            {
                                return SshHostKeyAlgorithm.ED25519;
                            }
                            break;
                        case 12:
                            switch (algorithm[7])
                            {
                                case '2':
                                    if (algorithm == "ssh-sha2-rsa")
                                    {
                                        return SshHostKeyAlgorithm.RSA;
                                    }
                                    break;
                                case '5':
                                    if (algorithm == "ssh-sha512-rsa")
                                    {
                                        return SshHostKeyAlgorithm.RSA;
                                    }
                                    break;
                            }
                            break;
                        case 15:
                            switch (algorithm[12])
                            {
                                case 'd':
                                    if (algorithm == "ssh-ed25519-sha2")
                                    {
                                        return SshHostKeyAlgorithm.Certificate;
                                    }
                                    break;
                                case 'r':
                                    if (algorithm == "ssh-ed25519-sha256")
                                    {
                                        return SshHostKeyAlgorithm.Certificate;
                                    }
                                    break;
                            }
                            break;
                        case 19:
                            // Index 16 is the first digit of the curve size. For example,
                            // "ecdsa-sha2-nistp521" has length 19 and algorithm[16] == '5', so it
                            // returns ECDsaNistP521.
                            switch (algorithm[16])
                            {
                                case '2':
                                    if (algorithm == "ecdsa-sha2-nistp256")
                                    {
                                        return SshHostKeyAlgorithm.ECDsaNistP256;
                                    }
                                    break;
                                case '3':
                                    if (algorithm == "ecdsa-sha2-nistp384")
                                    {
                                        return SshHostKeyAlgorithm.ECDsaNistP384;
                                    }
                                    break;
                                case '5':
                                    if (algorithm == "ecdsa-sha2-nistp521")
                                    {
                                        return SshHostKeyAlgorithm.ECDsaNistP521;
                                    }
                                    break;
                            }
                            break;
                        case 22:
                            if (algorithm == "rsa-sha2-256@ssh.com")
                            {
                                return SshHostKeyAlgorithm.RSA;
                            }
                            break;
                        case 23:
                            if (algorithm == "ecdsa-sha2-secp256k1")
                            {
                                return SshHostKeyAlgorithm.ECDsaSecp256k1;
                            }
                            break;
                    }
                }
                else
                {
                    if (length == 26)
                    {
                        switch (algorithm[23])
                        {
                            case '2':
                                if (algorithm == "ssh-sha2-rsa-cert-v01@openssh.com")
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }
                                break;
                            case '3':
                                if (algorithm == "ssh-sha3-rsa-cert-v01@openssh.com")
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }
                                break;
                            case '5':
                                if (algorithm == "ssh-sha512-rsa-cert-v01@openssh.com")
                                {
                                    return SshHostKeyAlgorithm.Certificate;
                                }
                                break;
                        }
                    }
                    else if (length == 30)
                    {
                        if (algorithm == "ecdsa-sha2-nistp256-cert-v01@ssh.com")
                        {
                            return SshHostKeyAlgorithm.Certificate;
                        }
                    }
                    else if (length == 40)
                    {
                        // This certificate form of a NIST P-256 key maps to Certificate, not to
                        // ECDsaNistP256, so certificate handling stays separate from plain keys.
                        if (algorithm == "ecdsa-sha2-nistp256-cert-v01@openssh.com")
                        {
                            return SshHostKeyAlgorithm.Certificate;
                        }
                    }
                }
            }
            return SshHostKeyAlgorithm.None;
        }

        /// <summary>
        /// A shared instance built with the private constructor: enums are at their defaults, names
        /// are null and flags are false. Because it is shared, callers get the same object each
        /// time.
        /// </summary>
        internal static readonly kfapb amywt = new kfapb();

        private kfapb() { }

        /// <summary>
        /// p0 and p1 are the MAC descriptors for the two directions and may be null. p2 and p3 are
        /// the cipher descriptors and are dereferenced without a check, so they must not be null.
        /// p4 to p7 are the key exchange and host key enums with their names, and p8 to p10 become
        /// the two wrong-guess flags and the ext-info flag, in that order.
        /// </summary>
        internal kfapb(cxmwl p0, cxmwl p1, fmblh p2, fmblh p3, SshKeyExchangeAlgorithm p4, string p5, SshHostKeyAlgorithm p6, string p7, bool p8, bool p9, bool p10)
        {
            if (p0 != null)
            {
                dcljh = p0.jlodt;
                syosr = p0.xssqi;
            }
            else
            {
                // A null MAC descriptor is stored as None, and the custom name is left null, which
                // makes ToString fall back to the cipher name.
                dcljh = SshMacAlgorithm.None;
            }

            lmvzz = p2.rhbuw;
            etwpv = p2.gmhuk();
            dhrln = p2.uoykt;

            if (p1 != null)
            {
                oprco = p1.jlodt;
                xrjsz = p1.xssqi;
            }
            else
            {
                oprco = SshMacAlgorithm.None;
            }

            zdryl = p3.rhbuw;
            pdpvh = p3.gmhuk();
            lbzie = p3.uoykt;
            wetxu = p4;
            yhmvx = p5;
            bwwrq = p6;
            ylnew = p7;
            // The hashing id is derived from the host key name string, not from the enum p6,
            // because several names share one enum value.
            gcvte = kqhji.hkueq(p7);
            nbdhn = p8;
            ztxbg = p9;
            lyhtm = p10;
        }
    }
}
