/*
 * Supplies SSH negotiation settings to the peer code by reading them from the SshParameters
 * instance that each subclass returns from dabkf. Most members forward to that instance, either
 * passing a name through (rkrpz, qztro) or building a list (mpqoy, gawxh, gaxkz). edukr and xneks
 * map a negotiated algorithm name to its hash or its compression level. jpebd, rhzze and huwtm
 * throw NotSupportedException here, so callers depend on a subclass overriding them.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;
using System;

namespace ityul
{
    internal abstract class agxqk : aetqk
    {
        #region Properties

        protected abstract SshParameters dabkf();

        public abstract string[] vdkgs(string p0);

        public bool kxtqx => dabkf().UseStrictKeyExchange;
        

        #endregion

        #region Public Methods

        public virtual string[] mpqoy()
        {
            // Passes Any for both host-key arguments and 4096 as the third, and copies the result
            // of znuvn into a new array on each call.
            return dabkf().znuvn(SshHostKeyAlgorithm.Any, SshHostKeyAlgorithm.Any, 4096).ToArray();
        }

        public virtual lhsch jpebd(string p0)
        {
            throw new NotSupportedException();
        }
        #endregion
        #region Peer Code

        public string[] rkrpz(string p0)
        {
            return dabkf().uhmte(p0);
        }

        public loshs lohld(string p0, bool p1)
        {
            // A null name yields null rather than an object; any other name is paired with p1 and
            // the current parameters.
            if (p0 == null)
            {
                return null;
            }

            SshParameters e = dabkf();
            return new loshs(p0, p1, e);
        }

        public string[] qztro(string p0)
        {
            return dabkf().zbiwf(p0);
        }

        public rnpxa xfmej(string p0)
        {
            return rnpxa.lgirg(p0);
        }
        
        public HashingAlgorithm edukr(string p0)
        {
            HashingAlgorithmId e;
            // Matching is exact and case-sensitive. For example, "curve25519-sha256" gives SHA256
            // and "diffie-hellman-group16-sha512" gives SHA512. An unlisted or null name falls to
            // default and returns null instead of throwing.
            switch (p0)
            {
                case "diffie-hellman-group1-sha1":
                case "diffie-hellman-group14-sha1":
                case "diffie-hellman-group-exchange-sha1":
                    e = HashingAlgorithmId.SHA1;
                    break;
                case "ecdh-sha2-nistp256":
                case "ecdh-sha2-1.3.132.0.10":
                case "curve25519-sha256":
                case "curve25519-sha256@libssh.org":
                case "mlkem768x25519-sha256":
                case "mlkem768nistp256-sha256":
                case "diffie-hellman-group-exchange-sha256":
                case "diffie-hellman-group14-sha256":
                    e = HashingAlgorithmId.SHA256;
                    break;
                case "ecdh-sha2-nistp384":
                case "mlkem1024nistp384-sha384":
                    e = HashingAlgorithmId.SHA384;
                    break;
                case "ecdh-sha2-nistp521":
                case "diffie-hellman-group15-sha512":
                case "diffie-hellman-group16-sha512":
                case "diffie-hellman-group17-sha512":
                case "diffie-hellman-group18-sha512":
                    e = HashingAlgorithmId.SHA512;
                    break;
                default:
                    return null;
            }
            return new HashingAlgorithm(e);
        }

        public string[] gawxh()
        {
            SshParameters n = dabkf();
            System.Collections.Generic.List<string> e = new System.Collections.Generic.List<string>();
            // "none" is always the first entry, and "zlib" is added only when Compression is
            // enabled, so the list has one or two entries.
            e.Add("none");
            if (n.Compression)
            {
                e.Add("zlib");
            }

            return e.ToArray();
        }

        public int? xneks(string p0)
        {
            // Only "zlib" has a level; "none" or any other name gives null.
            if (p0 != "zlib")
            {
                return null;
            }

            return dabkf().CompressionLevel;
        }

        public string[] gaxkz()
        {
            return dabkf().pbxtu();
        }

        public virtual bool rhzze(int p0, out DiffieHellmanParameters p1)
        {
            throw new NotSupportedException();
        }

        public virtual int[] huwtm()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
