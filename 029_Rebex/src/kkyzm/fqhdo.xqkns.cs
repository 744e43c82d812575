/*
 * Describes a MAC algorithm by its name, hash algorithm, full hash length, emitted MAC length and
 * an encrypt-then-MAC flag. rqlnv creates instances from known names, and the key is assigned
 * afterwards through qblxs. fyfuw then builds a new HMAC keyed with qblxs. When the MAC length is
 * shorter than the hash, fyfuw wraps the HMAC so only the leading bytes are emitted.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;
using System;

namespace kkyzm
{

    internal class fqhdo
    {

        /// <summary>
        /// Returns null both for a null name and for any name that matches no entry, so callers
        /// must check the result.
        /// </summary>
        public static fqhdo rqlnv(string name)
        {
            if (name == null)
            {
                return null;
            }
            // The numeric arguments are the hash length, then the MAC length. The 16/16 and 20/20
            // entries emit the full digest, while the 16/12 and 20/12 entries emit truncated
            // output.
            if (name == go.hd(1054))
            {
                return new fqhdo(name, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16, false);
            }
            if (name == go.hd(1001))
            {
                return new fqhdo(name, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20, false);
            }
            if (name == go.hd(997))
            {
                return new fqhdo(name, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12, false);
            }
            if (name == go.hd(1023))
            {
                return new fqhdo(name, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12, false);
            }
            if (name == go.hd(962))
            {
                return new fqhdo(name, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, false);
            }
            if (name == go.hd(980))
            {
                return new fqhdo(name, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, false);
            }
            // These two repeat the SHA-256 and SHA-512 lengths with the flag set to true. In
            // diynq, that flag makes zgtky and nmsqd choose vfzpt and xfkas.
            if (name == go.hd(934))
            {
                return new fqhdo(name, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, true);
            }
            if (name == go.hd(952))
            {
                return new fqhdo(name, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, true);
            }
            return null;
        }
        /// <summary>
        /// Builds a new hasher on every call, keyed with the current qblxs, so qblxs must be set
        /// beforehand.
        /// </summary>
        public wntya fyfuw()
        {
            whqst hasher = new whqst(this.iqosy)
            {
                tuprw = lgktm.Hmac
            };
            hasher.rbxzz(this.qblxs);
            wntya result = hasher.osmrz();
            // Wraps the result when the lengths differ. For example, SHA1 with 20 and 12 yields a
            // 12-byte MAC whose HashSize is 96 bits.
            if (this.iotvx != this.drxdq)
            {
                result = new fqhdo.TruncatedHash(result, this.drxdq);
            }
            return result;
        }
        public string tojrv
        {
            get;
            private set;
        }
        public HashingAlgorithmId iqosy
        {
            get;
            private set;
        }
        public SshMacAlgorithm lgzke
        {
            get;
            private set;
        }
        public int iotvx
        {
            get;
            private set;
        }
        public int drxdq
        {
            get;
            private set;
        }
        public bool nsmrt
        {
            get;
            private set;
        }
        /// <summary>
        /// The only settable property, read again by every fyfuw call.
        /// </summary>
        public byte[] qblxs
        {
            get;
            set;
        }
        public fqhdo(string name, HashingAlgorithmId hashAlgorithm, SshMacAlgorithm macAlgorithm, int hashLength, int macLength, bool encryptThenMac)
        {
            this.tojrv = name;
            this.iqosy = hashAlgorithm;
            this.lgzke = macAlgorithm;
            this.iotvx = hashLength;
            this.drxdq = macLength;
            this.nsmrt = encryptThenMac;
        }

        /// <summary>
        /// Passes updates, the ihatq call and disposal to the inner hash. Only the final value is
        /// cut down to the configured length.
        /// </summary>
        private class TruncatedHash : wntya, global::System.IDisposable
        {
            private readonly wntya inner;
            private readonly int length;

            public TruncatedHash(wntya inner, int length)
            {
                this.inner = inner;
                this.length = length;
            }
            int wntya.HashSize
            {
                get
                {
                    return this.length * 8;
                }
            }
            void wntya.wujue(byte[] buffer, int offset, int count)
            {
                this.inner.wujue(buffer, offset, count);
            }
            /// <summary>
            /// Copies the first length bytes of the inner result. The rqlnv entries never set a
            /// length above the hash length.
            /// </summary>
            byte[] wntya.ahiak()
            {
                byte[] array = this.inner.ahiak();
                byte[] array2 = new byte[this.length];
                Array.Copy(array, 0, array2, 0, this.length);
                return array2;
            }
            void wntya.ihatq()
            {
                this.inner.ihatq();
            }
            void global::System.IDisposable.Dispose()
            {
                ((IDisposable)this.inner).Dispose();
            }
        }
    }
}
