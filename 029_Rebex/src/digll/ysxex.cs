/*
 * Describes an SSH MAC algorithm, looked up by name through yrilk: its hash algorithm, key size,
 * output size and whether it is encrypt-then-MAC. Once a key is assigned through dovmy, rzvmn
 * builds a keyed hash from vnwav. When the output size differs from the key size, that hash is
 * wrapped in TruncatedHash so only the leading bytes come out. ffebo reads axyvo to pick its
 * wrapper family and passes rzvmn's hash into it.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace digll
{
    internal class ysxex
    {
        /// <summary>
        /// Returns only the first size bytes of the inner digest and reports size times 8 as
        /// HashSize, for example 12 bytes as 96 bits. Updates, reset and disposal pass straight
        /// through.
        /// </summary>
        private class TruncatedHash : bbeon, IDisposable
        {
            private readonly bbeon inner;
            private readonly int size;

            public TruncatedHash(bbeon inner, int hashSize)
            {
                this.inner = inner;
                size = hashSize;
            }

            int bbeon.HashSize
            {
                get
                {
                    return size * 8;
                }
            }

            void bbeon.ryjvy(byte[] p0, int p1, int p2)
            {
                this.inner.ryjvy(p0, p1, p2);
            }

            byte[] bbeon.zxfjo()
            {
                byte[] full = this.inner.zxfjo();
                byte[] truncated = new byte[size];
                Array.Copy(full, 0, truncated, 0, size);
                return truncated;
            }

            void bbeon.fxmoh()
            {
                this.inner.fxmoh();
            }

            void IDisposable.Dispose()
            {
                ((IDisposable)this.inner).Dispose();
            }
        }

        private string id;

        private HashingAlgorithmId algorithm;

        private SshMacAlgorithm macAlgorithm;

        /// <summary>
        /// Key length in bytes. In each yrilk entry it equals the hash algorithm's full digest
        /// length, so rzvmn compares it with hashSize to decide on truncation.
        /// </summary>
        private int keySize;

        private int hashSize;

        /// <summary>
        /// ffebo reads this to choose its encrypt-then-MAC wrappers. Only one SHA-256 entry and one
        /// SHA-512 entry set it.
        /// </summary>
        private bool encryptThenMac;

        private byte[] key;

        public string xtlmp
        {
            get => this.id;
            private set => this.id = value;
        }

        public HashingAlgorithmId nwlld
        {
            get => this.algorithm;
            private set => this.algorithm = value;
        }

        public SshMacAlgorithm adoeb
        {
            get => this.macAlgorithm;
            private set => this.macAlgorithm = value;
        }

        public int shksg
        {
            get => this.keySize;
            private set => this.keySize = value;
        }

        public int bzqjc
        {
            get => this.hashSize;
            private set => this.hashSize = value;
        }

        public bool axyvo
        {
            get => this.encryptThenMac;
            private set => this.encryptThenMac = value;
        }

        /// <summary>
        /// The public setter stores the caller's array itself. rzvmn keys each new hash with
        /// whatever array is held at that moment.
        /// </summary>
        public byte[] dovmy
        {
            get => this.key;

            set
            {
                this.key = value;
            }
        }

        public static ysxex yrilk(string name)
        {
            // Unknown names, and hash matches whose string differs, fall through to null.
            switch (global::mjkyw.wyhwq(name))
            {
                case 1967187968u:
                    if (name == global::et.fi(388))
                    {
                        return new ysxex(name, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12, false);
                    }
                    break;
                case 11796621u:
                    if (name == global::et.fi(407))
                    {
                        return new ysxex(name, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, false);
                    }
                    break;
                case 2044229869u:
                    if (name == global::et.fi(434))
                    {
                        return new ysxex(name, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12, false);
                    }
                    break;
                case 2403180548u:
                    if (name == global::et.fi(446))
                    {
                        return new ysxex(name, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20, false);
                    }
                    break;
                case 3250343880u:
                    if (name == global::et.fi(481))
                    {
                        return new ysxex(name, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, false);
                    }
                    break;
                case 3490599203u:
                    if (name == global::et.fi(427))
                    {
                        return new ysxex(name, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16, false);
                    }
                    break;
                case 3522922272u:
                    if (name == global::et.fi(461))
                    {
                        return new ysxex(name, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64, true);
                    }
                    break;
                case 4166231493u:
                    if (name == global::et.fi(499))
                    {
                        return new ysxex(name, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32, true);
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Each call builds a new keyed hash, so every wrapper ffebo creates gets its own instance.
        /// </summary>
        public bbeon rzvmn()
        {
            vnwav factory = new vnwav(this.nwlld);
            factory.nvutg = digrc.xai;
            factory.dndob(this.dovmy);
            bbeon hash = factory.efchr();
            // Example: the SHA-1 entry with 20 key bytes and 12 output bytes gets TruncatedHash
            // and yields the first 12 of 20 digest bytes. Entries with equal sizes return the hash
            // unchanged.
            if (this.shksg != this.bzqjc)
            {
                hash = new TruncatedHash(hash, this.bzqjc);
            }

            return hash;
        }

        /// <summary>
        /// Stores the values without checks. The key stays null until dovmy is set.
        /// </summary>
        public ysxex(string id, HashingAlgorithmId alg, SshMacAlgorithm mac, int keySize, int hashSize, bool etm)
        {
            this.xtlmp = id;
            this.nwlld = alg;
            this.adoeb = mac;
            this.shksg = keySize;
            this.bzqjc = hashSize;
            this.axyvo = etm;
        }
    }
}
