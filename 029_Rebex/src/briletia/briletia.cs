/*
 * Provides byte-level helpers and the key-derivation pieces of an SSL 3.0 / TLS handshake.
 * RingBuffer is a locked circular byte queue, and ByteHelper supplies big-endian reads,
 * comparisons and random bytes from a shared pool. The master-secret generators either run the TLS
 * PRF over a locally held pre-master secret or pass the inputs to an fpgea object. TlsPrf builds
 * on TlsPHash, the P_hash expansion, and picks either one hash or the split MD5/SHA-1 form used
 * before TLS 1.2. Ssl3KeyDerivation, Ssl3Hash and Md5Sha1Hash implement the SSL 3.0 salted-hash
 * and pad-based constructions on top of zgjhn hash objects.
 */
using System;

namespace briletia
{
    internal static class ProductInfo
    {
        public static boybv GetInfo()
        {
            // Builds a new boybv from fixed values on each call.
            return new boybv(hpfod.Networking, fb.fq(646), 8769, fb.fq(651), fb.fq(882), default(abckd));
        }
    }

    /// <summary>
    /// Fixed-capacity circular byte queue whose bytes occupy data[start .. start+length) modulo
    /// Capacity; Write and Read lock the same object, so they can be called from different threads.
    /// </summary>
    internal class RingBuffer
    {
        private readonly byte[] data;

        private int start;

        private int length;

        public int Capacity
        {
            get { return data.Length; }
        }

        public int FreeSpace
        {
            get { return data.Length - length; }
        }

        public int Count
        {
            get { return length; }
        }

        private readonly object syncRoot = new object();

        public RingBuffer(int capacity)
        {
            data = new byte[capacity];
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                // Writing never overwrites unread bytes; a write larger than the free space throws
                // and leaves the buffer unchanged.
                if (count > FreeSpace) throw new InvalidOperationException(fb.fq(869));
                // x is the first free slot after the stored bytes, wrapping to the front.
                int x = (start + length) % data.Length;
                length += count;
                int y = data.Length - x;
                // Example: capacity 8, start 6, length 1, write 4 bytes: x = 7, y = 1, so one byte
                // goes to index 7 and the remaining three to indexes 0..2.
                if (count <= y)
                {
                    Array.Copy(buffer, offset, data, x, count);
                }
                else
                {
                    Array.Copy(buffer, offset, data, x, y);
                    Array.Copy(buffer, offset + y, data, 0, count - y);
                }
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                // A read returns at most the stored byte count and returns 0 when the buffer is
                // empty, without blocking.
                count = Math.Min(count, length);
                if (count == 0) return 0;
                int x = data.Length - start;
                if (count <= x)
                {
                    Array.Copy(data, start, buffer, offset, count);
                    start = (start + count)%data.Length;
                }
                else
                {
                    // Example: capacity 8, start 6, length 5, read 5: x = 2, so indexes 6..7 are
                    // copied first, then start becomes 3 and indexes 0..2 follow.
                    Array.Copy(data, start, buffer, offset, x);
                    start = count - x;
                    Array.Copy(data, 0, buffer, offset + x, start);
                }

                length -= count;
                return count;
            }
        }
    }

    /// <summary>
    /// Static-only helpers; the private constructor prevents creating instances.
    /// </summary>
    internal abstract class ByteHelper
    {
        private const int RandomPoolSize = 1024;

        private ByteHelper() { }
        

        public static uint ReadUInt32(byte[] buffer, int offset)
        {
            // Reads four bytes in big-endian order: {1, 2, 3, 4} yields 0x01020304.
            return ((uint)buffer[offset] << 24) + ((uint)buffer[offset + 1] << 16) + ((uint)buffer[offset + 2] << 8) + buffer[offset + 3];
        }

        /// <summary>
        /// Serves random bytes from a 1024-byte pool that is refilled from the generator only when
        /// it is used up, which avoids one generator call per small request; the lock covers the
        /// whole loop, so concurrent callers never receive the same pool bytes.
        /// </summary>
        public static void FillRandom(byte[] buffer, int offset, int count)
        {
            lock (RandomPool.Generator)
            {
                while (count > 0)
                {
                    if (RandomPool.Available == 0)
                    {
                        RandomPool.Generator.GetBytes(RandomPool.Buffer);
                        RandomPool.Available = RandomPoolSize;
                    }

                    int x = count;
                    if (x > RandomPool.Available) x = RandomPool.Available;
                    // Unused pool bytes sit at the end of the buffer. Example: with 100 available
                    // and 300 requested, bytes 924..1023 are copied, the pool is refilled, and
                    // bytes 0..199 follow, leaving 824 available.
                    Array.Copy(RandomPool.Buffer, RandomPoolSize - RandomPool.Available, buffer, offset, x);
                    count -= x;
                    offset += x;
                    RandomPool.Available -= x;
                }
            }
        }

        /// <summary>
        /// Counts the bytes left after skipping leading zero bytes: {0, 0, 5, 0} gives 2, and null,
        /// empty or all-zero input gives 0.
        /// </summary>
        public static int GetLengthWithoutLeadingZeros(byte[] data)
        {
            if (data == null) return 0;
            int n = data.Length;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != 0) break;
                n--;
            }

            return n;
        }

        /// <summary>
        /// Compares byte by byte and returns false if either array is null, including when both are
        /// null.
        /// </summary>
        public static bool AreEqual(byte[] first, byte[] second)
        {
            if (first == null) return false;
            if (second == null) return false;
            if (first.Length != second.Length) return false;
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i]) return false;
            }

            return true;
        }

        private static class RandomPool
        {
            /// <summary>
            /// The pool starts empty, so the first FillRandom call fills it.
            /// </summary>
            static RandomPool()
            {
                Generator = vvjts.pfjts();
                Buffer = new byte[RandomPoolSize];
                Available = 0;
            }

            public static System.Security.Cryptography.RandomNumberGenerator Generator;

            public static byte[] Buffer;

            public static int Available;
        }
    }

    /// <summary>
    /// Produces the 48-byte master secret from a protocol version, label, hash algorithm and seed;
    /// Dispose releases whatever secret material the subclass holds.
    /// </summary>
    internal abstract class MasterSecretGenerator : IDisposable
    {
        public const string MasterSecretLabel = "master secret";

        public const string ExtendedMasterSecretLabel = "extended master secret";

        protected MasterSecretGenerator() { }
        

        public abstract byte[] Generate(tathe version, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed);

        public abstract void Dispose();
    }

    internal class PreMasterSecretGenerator : MasterSecretGenerator
    {
        /// <summary>
        /// Holds the caller's array itself rather than a copy, so Dispose clears that same array.
        /// </summary>
        private readonly byte[] preMasterSecret;

        public byte[] PreMasterSecret
        {
            get { return preMasterSecret; }
        }

        public PreMasterSecretGenerator(byte[] preMasterSecret)
        {
            this.preMasterSecret = preMasterSecret;
        }

        public override byte[] Generate(tathe version, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed)
        {
            // Versions below TLS12 ignore the requested hash and use the SHA1 branch of TlsPrf,
            // which combines MD5 and SHA-1 halves.
            if (version < tathe.TLS12) hashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
            TlsPrf y = new TlsPrf(hashAlgorithm, preMasterSecret, label, seed);
            try
            {
                return y.GetBytes(48);
            }
            finally
            {
                // Reset runs even if GetBytes throws.
                y.Reset();
            }
        }

        public override void Dispose()
        {
            // Zeroes the pre-master secret in place. Generate should not be called after this
            // because it would then derive from zeros.
            Array.Clear(preMasterSecret, 0, preMasterSecret.Length);
        }
    }

    /// <summary>
    /// Derives nothing locally: it packs the inputs into a vaeai request and returns inner.itate's
    /// result.
    /// </summary>
    internal class ExternalMasterSecretGenerator : MasterSecretGenerator
    {
        private readonly fpgea inner;

        public ExternalMasterSecretGenerator(fpgea inner)
        {
            this.inner = inner;
        }

        public override byte[] Generate(tathe version, string label, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm, byte[] seed)
        {
            vaeai y = new vaeai();
            y.tdiuo = fb.fq(837);
            y.qidqq = (int)version;
            // The label is converted with the same ucfsu.dirym encoding that TlsPrf uses for
            // labels.
            y.mnasn = ucfsu.dirym.GetBytes(label);
            y.lidxv = seed;
            // The hash algorithm name is sent only for TLS12 and later; for older versions iidcv
            // keeps its default value.
            if (version >= tathe.TLS12) y.iidcv = knmqu.lhsmt(hashAlgorithm.ToString());
            return inner.itate(y);
        }

        public override void Dispose()
        {
            inner.Dispose();
        }
    }

    /// <summary>
    /// TLS P_hash expansion: A(0) is the label-seed, A(i) is the keyed hash of A(i-1), and each
    /// output block is the keyed hash of A(i) followed by the label-seed.
    /// </summary>
    internal class TlsPHash : System.Security.Cryptography.DeriveBytes
    {
        private byte[] lastBlock;

        private byte[] labelSeed;

        private zgjhn hmac;

        private sxvzu output;

        public TlsPHash(Rebex.Security.Cryptography.HashingAlgorithmId alg, byte[] secret, byte[] label_seed)
        {
            qxkey x = new qxkey(alg);
            // The hash object is created from a qxkey keyed with the secret and set to
            // onfbh.Continuous before hwldh is called.
            x.vcxys = onfbh.Continuous;
            x.aawka(secret);
            hmac = x.hwldh();
            labelSeed = label_seed;
            output = new sxvzu();
            // Reset starts the A chain again from the label-seed and empties the output.
            Reset();
        }

        public override void Reset()
        {
            output.okvuu();
            lastBlock = labelSeed;
        }

        public override byte[] GetBytes(int count)
        {
            // Whole blocks are appended until output holds at least count bytes. After the first
            // count bytes are taken, ykemc(count) is applied to output, so surplus bytes from the
            // last block are kept for the next call.
            while (output.Length < count)
            {
                hmac.kaxon(lastBlock, 0, lastBlock.Length);
                lastBlock = hmac.xhqjk();
                // lflnk is called after each xhqjk, before the next computation, so the two hashes
                // in a round do not share state.
                hmac.lflnk();
                hmac.kaxon(lastBlock, 0, lastBlock.Length);
                hmac.kaxon(labelSeed, 0, labelSeed.Length);
                byte[] p = hmac.xhqjk();
                hmac.lflnk();

                output.Write(p, 0, p.Length);
            }

            byte[] x = output.zstfq(0, count);
            output.ykemc(count);
            return x;
        }

        /// <summary>
        /// Disposes the hash and drops the arrays; the object cannot produce more bytes afterwards.
        /// </summary>
        public void Release()
        {
            ((IDisposable)hmac).Dispose();
            lastBlock = null;
            labelSeed = null;
        }
    }

    /// <summary>
    /// TLS PRF over the label and seed: one P_hash for SHA256/384/512, or for SHA1 the XOR of two
    /// P_hash streams keyed with the two halves of the secret.
    /// </summary>
    internal class TlsPrf : System.Security.Cryptography.DeriveBytes
    {
        private Rebex.Security.Certificates.SignatureHashAlgorithm algorithm;

        private TlsPHash prf;

        private TlsPHash md5Prf;

        private TlsPHash sha1Prf;

        public override void Reset()
        {
            switch (algorithm)
            {
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1:
                    md5Prf.Reset();
                    sha1Prf.Reset();
                    break;
                default:
                    if (prf != null) prf.Reset();
                    break;
            }
        }

        public override byte[] GetBytes(int cb)
        {
            switch (algorithm)
            {
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1:
                    byte[] x = md5Prf.GetBytes(cb);
                    byte[] y = sha1Prf.GetBytes(cb);
                    byte[] n = new byte[cb];
                    for (int i = 0; i < cb; i++)
                    {
                        // Both streams are asked for the same count, so the XOR covers
                        // equal-length arrays.
                        n[i] = (byte)(x[i] ^ y[i]);
                    }

                    return n;
                default:
                    return prf.GetBytes(cb);
            }
        }

        public TlsPrf(Rebex.Security.Certificates.SignatureHashAlgorithm alg, byte[] secret, string label, byte[] seed)
        {
            algorithm = alg;
            byte[] labelBytes = ucfsu.dirym.GetBytes(label);
            // label_seed is the label bytes followed by the seed bytes and is shared by every
            // P_hash this instance creates.
            byte[] labelSeed = new byte[labelBytes.Length + seed.Length];
            Array.Copy(labelBytes, 0, labelSeed, 0, labelBytes.Length);
            Array.Copy(seed, 0, labelSeed, labelBytes.Length, seed.Length);
            switch (algorithm)
            {
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1:
                {
                    // Each half is ceil(length/2) bytes, so with an odd length the middle byte is
                    // in both halves. Example: a 5-byte secret gives bytes 0..2 and 2..4; a
                    // 48-byte secret gives two separate 24-byte halves.
                    int x = (secret.Length + 1)/2;
                    byte[] y = new byte[x];
                    byte[] n = new byte[x];
                    Array.Copy(secret, 0, y, 0, x);
                    Array.Copy(secret, secret.Length - x, n, 0, x);
                    md5Prf = new TlsPHash((Rebex.Security.Cryptography.HashingAlgorithmId)65543, y, labelSeed);
                    sha1Prf = new TlsPHash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, n, labelSeed);
                    return;
                }
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256:
                    prf = new TlsPHash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, secret, labelSeed);
                    break;
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384:
                    prf = new TlsPHash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384, secret, labelSeed);
                    break;
                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512:
                    prf = new TlsPHash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512, secret, labelSeed);
                    break;
                default:
                    // Any algorithm other than SHA1, SHA256, SHA384 or SHA512 throws at
                    // construction.
                    throw new cfdgn(thays.InternalError, fb.fq(845));
            }
        }

        public void Release()
        {

        }
    }

    /// <summary>
    /// SSL 3.0 key expansion: round n hashes n copies of the byte 64+n, then the secret and the
    /// seed, with SHA-1, and then takes the MD5 of the secret followed by that SHA-1 digest, adding
    /// 16 bytes per round.
    /// </summary>
    internal class Ssl3KeyDerivation : System.Security.Cryptography.DeriveBytes
    {
        private byte[] seed;

        private byte[] secret;

        private zgjhn md5;

        private zgjhn sha1;

        private int round;

        private byte[] salt;

        private sxvzu output = new sxvzu();

        public Ssl3KeyDerivation(byte[] secret, byte[] seed)
        {
            this.secret = secret;
            this.seed = seed;
            md5 = new qxkey(Rebex.Security.Cryptography.HashingAlgorithmId.MD5).hwldh();
            sha1 = new qxkey(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1).hwldh();
            // The salt holds 26 bytes, so at most 26 rounds (416 output bytes) can be produced
            // before the instance is Reset.
            salt = new byte[26];
            Reset();
        }

        public override void Reset()
        {
            output.okvuu();
            round = 1;
        }

        public override byte[] GetBytes(int count)
        {
            while (output.Length < count)
            {
                for (int i = 0; i < round; i++)
                {
                    // Example: round 1 uses one byte 65, round 2 uses two bytes 66, round 3 uses
                    // three bytes 67.
                    salt[i] = (byte)(64 + round);
                }

                sha1.lflnk();
                sha1.kaxon(salt, 0, round);
                sha1.kaxon(secret, 0, secret.Length);
                sha1.kaxon(seed, 0, seed.Length);
                md5.lflnk();
                md5.kaxon(secret, 0, secret.Length);
                // 20 is the SHA-1 digest length, and 16 below is the MD5 digest length.
                md5.kaxon(sha1.xhqjk(), 0, 20);
                output.Write(md5.xhqjk(), 0, 16);
                round++;
            }

            byte[] x = output.zstfq(0, count);
            output.ykemc(count);
            return x;
        }

        public void Release()
        {

        }
    }

    /// <summary>
    /// Feeds the same input to an MD5 and a SHA-1 zgjhn when they are set and joins their digests;
    /// a hash left null is skipped.
    /// </summary>
    internal class Md5Sha1Hash : zgjhn, IDisposable
    {
        private zgjhn md5;

        private zgjhn sha1;

        public int HashSize
        {
            // 288 bits equals the 36-byte concatenated result.
            get { return 288; }
        }

        public void lflnk()
        {
            if (md5 != null) md5.lflnk();
            if (sha1 != null) sha1.lflnk();
        }

        public void kaxon(byte[] p0, int p1, int p2)
        {
            if (md5 != null) md5.kaxon(p0, p1, p2);
            if (sha1 != null) sha1.kaxon(p0, p1, p2);
        }

        public byte[] xhqjk()
        {
            // Without a SHA-1 part, only the MD5 digest is returned rather than 36 bytes.
            if (sha1 == null) return md5.xhqjk();
            byte[] y;
            // Layout: MD5 digest in bytes 0..15 and SHA-1 digest in bytes 16..35.
            byte[] x = new byte[36];
            y = x;
            Array.Copy(md5.xhqjk(), 0, y, 0, 16);
            Array.Copy(sha1.xhqjk(), 0, y, 16, 20);
            return x; 
        }

        /// <summary>
        /// Completes both running hashes in the SSL 3.0 form keyed with the master secret (type
        /// qljpy.qldnl, so key and pad1 are appended at finish); a part whose hash is null stays
        /// zero in the 36-byte result.
        /// </summary>
        public byte[] FinishSsl3(byte[] masterSecret)
        {
            byte[] result;
            byte[] x2 = new byte[36];
            result = x2;
            if (md5 != null)
            {
                Ssl3Hash y = new Ssl3Hash(Rebex.Security.Cryptography.HashingAlgorithmId.MD5, masterSecret, qljpy.qldnl);
                Array.Copy(y.Finish(md5), 0, result, 0, 16);
            }

            if (sha1 != null)
            {
                Ssl3Hash n = new Ssl3Hash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, masterSecret, qljpy.qldnl);
                Array.Copy(n.Finish(sha1), 0, result, 16, 20);
            }

            return result;
        }

        public void Dispose()
        {
            if (md5 != null)
            {
                ((IDisposable)md5).Dispose();
            }

            if (sha1 != null)
            {
                ((IDisposable)sha1).Dispose();
            }
        }
    }

    /// <summary>
    /// SSL 3.0 pad-based keyed hash: the result is H(key + pad2 + H(inner data)). The type decides
    /// whether key and pad1 come before the data (qljpy.sqzon) or are appended to it when
    /// finishing.
    /// </summary>
    internal class Ssl3Hash : zgjhn, IDisposable
    {
        private zgjhn inner;

        private Rebex.Security.Cryptography.HashingAlgorithmId algorithm;

        private byte[] pad1;

        private byte[] pad2;

        private qljpy type;

        private byte[] key;

        private int hashSize;

        public int HashSize
        {
            get { return hashSize; }
            private set { hashSize = value; }
        }

        public Ssl3Hash(Rebex.Security.Cryptography.HashingAlgorithmId alg, qljpy type) : this(alg, null, type)
        {
        }

        public Ssl3Hash(Rebex.Security.Cryptography.HashingAlgorithmId alg, byte[] rgbKey, qljpy type)
        {
            int j;
            switch (alg)
            {
                case Rebex.Security.Cryptography.HashingAlgorithmId.SHA1:
                    // Pad lengths follow SSL 3.0: 40 bytes for SHA-1 and 48 for MD5; any other
                    // algorithm throws.
                    j = 40;
                    HashSize = 160;
                    break;
                default:
                {
                    if (alg != Rebex.Security.Cryptography.HashingAlgorithmId.MD5)
                    {
                        throw new ArgumentException(fb.fq(845));
                    }

                    j = 48;
                    HashSize = 128;
                    break;
                }
            }

            algorithm = alg;
            this.type = type;
            pad1 = new byte[j];
            pad2 = new byte[j];
            for (int i = 0; i < j; i++)
            {
                // pad1 is filled with 0x36 and pad2 with 0x5C.
                pad1[i] = 54;
                pad2[i] = 92;
            }

            if (rgbKey == null)
            {
                // Without a supplied key, a random 64-byte key is generated.
                System.Security.Cryptography.RandomNumberGenerator n = vvjts.pfjts();
                key = new byte[64];
                n.GetBytes(key);
            }
            else
            {
                // The key is cloned, so later changes to the caller's array do not affect this
                // hash.
                key = (byte[])rgbKey.Clone();
            }
        }

        public void lflnk()
        {
            // Drops the running inner hash; the next kaxon call starts a fresh one and, for sqzon,
            // first feeds key and pad1 again.
            inner = null;
        }

        public void kaxon(byte[] p0, int p1, int p2)
        {
            if (inner == null)
            {
                inner = new qxkey(algorithm).hwldh();
                if (type == qljpy.sqzon)
                {
                    inner.kaxon(key, 0, key.Length);
                    inner.kaxon(pad1, 0, pad1.Length);
                }
            }

            inner.kaxon(p0, p1, p2);
        }

        public byte[] xhqjk()
        {
            return Finish(inner);
        }

        /// <summary>
        /// Also used by Md5Sha1Hash to finish a hash it ran itself; the outer hash is disposed
        /// here, but the passed hash is not.
        /// </summary>
        public byte[] Finish(zgjhn hash)
        {
            if (type != qljpy.sqzon)
            {
                hash.kaxon(key, 0, key.Length);
                hash.kaxon(pad1, 0, pad1.Length);
            }

            zgjhn y = new qxkey(algorithm).hwldh();
            y.kaxon(key, 0, key.Length);
            y.kaxon(pad2, 0, pad2.Length);
            byte[] x = hash.xhqjk();
            y.kaxon(x, 0, x.Length);
            x = y.xhqjk();
            ((IDisposable)y).Dispose();
            return x;
        }

        /// <summary>
        /// Disposes only the running inner hash; the per-call outer hashes are disposed in Finish.
        /// </summary>
        public void Dispose()
        {
            if (inner != null)
            {
                ((IDisposable)inner).Dispose();
            }
        }
    }
}
