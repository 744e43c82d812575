/*
 * An abstract base that answers SSH algorithm negotiation queries from the SshParameters that the
 * derived class returns through dfhrq(). Every query calls dfhrq() again, so it reflects the
 * parameters current at that moment. Some answers come straight from parameter helpers: host keys,
 * per-algorithm lists, and the lists from vagez. Others are worked out here: the key exchange
 * hash, the compression list and the compression level. The virtual members that throw
 * NotSupportedException only work when a derived class overrides them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace axqwa
{
    internal abstract  class jmpma : dawtn
    {
        protected abstract SshParameters dfhrq();
        public abstract string[] hbrjt(string algorithm);

        // Indicates that strict handling of encryption negotiation and key exchanges is required.

        public  bool fspbd
        {
            get
            {
                return dfhrq().UseStrictKeyExchange;
            }
        }

        /// <summary>
        /// Both host key filters are Any, so the list is narrowed only by what cxzrv does with the
        /// parameters.
        /// </summary>
        public virtual string[] kvhad()
        {
            return dfhrq().cxzrv(Rebex.Net.SshHostKeyAlgorithm.Any, Rebex.Net.SshHostKeyAlgorithm.Any, 4096).ToArray();
        }

        public virtual zewid jfxvn(string algorithm)
        {
            throw new NotSupportedException();
        }

        public string[] rlatn(string algorithm)
        {
            return dfhrq().xylsf(algorithm);
        }

        /// <summary>
        /// A null algorithm gives null instead of an lbxgv, so callers must check the result before
        /// using it.
        /// </summary>
        public lbxgv uqydt(string algorithm, bool flag)
        {
            SshParameters parameters;

            if (algorithm == null)
                return null;

            parameters = dfhrq();
            return new lbxgv(algorithm, flag, parameters);
        }

        public string[] aborl(string algorithm)
        {
            return dfhrq().aikrk(algorithm);
        }

        public rjpgu ksvof(string algorithm)
        {
            return rjpgu.rhbmd(algorithm);
        }

        /// <summary>
        /// Maps a key exchange name to the hash it uses, by exact, case-sensitive string match. For
        /// example, "mlkem1024nistp384-sha384" gives SHA384 and "diffie-hellman-group14-sha1" gives
        /// SHA1. Any name not listed returns null, not an exception.
        /// </summary>
        public HashingAlgorithm zlrna(string algorithm)
        {
            HashingAlgorithmId algorithmId;

            switch (algorithm)
            {
                case "diffie-hellman-group1-sha1":
                case "diffie-hellman-group14-sha1":
                case "diffie-hellman-group-exchange-sha1":
                    algorithmId = HashingAlgorithmId.SHA1;
                    break;
                case "ecdh-sha2-nistp256":
                case "ecdh-sha2-1.3.132.0.10":
                case "curve25519-sha256":
                case "curve25519-sha256@libssh.org":
                case "mlkem768x25519-sha256":
                case "mlkem768nistp256-sha256":
                case "diffie-hellman-group-exchange-sha256":
                case "diffie-hellman-group14-sha256":
                    algorithmId = HashingAlgorithmId.SHA256;
                    break;
                case "ecdh-sha2-nistp384":
                case "mlkem1024nistp384-sha384":
                    algorithmId = HashingAlgorithmId.SHA384;
                    break;
                case "ecdh-sha2-nistp521":
                case "diffie-hellman-group15-sha512":
                case "diffie-hellman-group16-sha512":
                case "diffie-hellman-group17-sha512":
                case "diffie-hellman-group18-sha512":
                    algorithmId = HashingAlgorithmId.SHA512;
                    break;
                default:
                    return null;
            }

            return new HashingAlgorithm(algorithmId);
        }

        /// <summary>
        /// "none" always comes first, so it is offered even when compression is enabled. The result
        /// is either ["none"] or ["none", "zlib"].
        /// </summary>
        public string[] kizht()
        {
            SshParameters parameters;
            List<string>  algorithms;

            parameters = dfhrq();
            algorithms = new List<string>();
            algorithms.Add("none");

            if (parameters.Compression)
                algorithms.Add("zlib");

            return algorithms.ToArray();
        }

        /// <summary>
        /// Only "zlib" has a level; "none" and any other name give null, whatever CompressionLevel
        /// is set to.
        /// </summary>
        public int? empyl(string algorithm)
        {
            if (algorithm != "zlib")
                return null;

            return dfhrq().CompressionLevel;
        }

        public string[] hqrhd()
        {
            return dfhrq().vagez();
        }

        /// <summary>
        /// Has no default behavior: a derived class that supports these parameters must override
        /// it.
        /// </summary>
        public virtual bool rnpjq(int size, out DiffieHellmanParameters parameters)
        {
            throw new NotSupportedException();
        }

        public virtual int[] jdnht()
        {
            throw new NotSupportedException();
        }
    }
}
