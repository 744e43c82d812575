/*
 * Provides TLS-style key derivation and keyed hashing, along with two immutable pair types and a
 * lock-guarded ring buffer of bytes. hqddn is the abstract source of derived secrets. fqifm
 * computes them locally through pdwsl, which runs either one gtyuy HMAC chain or the XOR of two
 * chains keyed by halves of the secret. vhtyi instead packs the same inputs into a pfcpi and hands
 * them to an xlyvk. manbi derives bytes from alternating SHA-1 and MD5 rounds, soohg builds a
 * pad-based keyed hash, and bmrvn runs MD5 and SHA-1 side by side into a 36-byte result. The
 * DeriveBytes classes keep surplus output buffered, so successive GetBytes calls continue one
 * stream until Reset restarts it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.Versioning;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security;

namespace przdo
{
    /// <summary>
    /// Immutable pair with value equality over both components, which yuohn and uupol expose.
    /// </summary>
    internal sealed class geqpz<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 second;

        public T0 yuohn => first;

        public T1 uupol => second;

        [DebuggerHidden]
        public geqpz(T0 first, T1 second)
        {
            this.first = first;
            this.second = second;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // The as cast yields null both for a null argument and for any other type, including
            // bhrba, so both cases end in false.
            geqpz<T0, T1> other = value as geqpz<T0, T1>;
            if (this == other)
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            return EqualityComparer<T0>.Default.Equals(first, other.first) && EqualityComparer<T1>.Default.Equals(second, other.second);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Mixes a fixed seed with each component's default hash by multiply-and-add in
            // unchecked arithmetic, so overflow wraps instead of throwing. Pairs that are equal
            // under Equals produce equal codes.
            return unchecked((-908920399 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(second));
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // The format string comes from gp.he and is applied with no format provider. Each
            // component is passed as its own string, or as null when the component is null.
            string key = gp.he(31114);
            object[] args = new object[2];
            T0 firstValue = first;
            args[0] = ((firstValue == null) ? null : firstValue.ToString());
            T1 secondValue = second;
            args[1] = ((secondValue == null) ? null : secondValue.ToString());
            return string.Format((IFormatProvider)null, key, args);
        }
    }
    /// <summary>
    /// Same pair shape as geqpz, but a separate type with its own hash seed and format key. Because
    /// Equals casts to bhrba, it never equals a geqpz.
    /// </summary>
    internal sealed class bhrba<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 second;

        public T0 nljaz => first;

        public T1 ymjam => second;

        [DebuggerHidden]
        public bhrba(T0 first, T1 second)
        {
            this.first = first;
            this.second = second;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            bhrba<T0, T1> other = value as bhrba<T0, T1>;
            if (this == other)
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            return EqualityComparer<T0>.Default.Equals(first, other.first) && EqualityComparer<T1>.Default.Equals(second, other.second);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            return unchecked((1241360928 * -1521134295 + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(second));
        }

        [DebuggerHidden]
        public override string ToString()
        {
            string key = gp.he(31170);
            object[] args = new object[2];
            T0 firstValue = first;
            args[0] = ((firstValue == null) ? null : firstValue.ToString());
            T1 secondValue = second;
            args[1] = ((secondValue == null) ? null : secondValue.ToString());
            return string.Format((IFormatProvider)null, key, args);
        }
    }
    internal static class xrtnb
    {
        /// <summary>
        /// Returns a new yanmq built from fixed arguments on every call; nothing is cached.
        /// </summary>
        public static yanmq fcdeb()
        {
            return new yanmq(uotis.tacie, gp.he(30987), 9278, gp.he(31006), gp.he(30999), gmpnf.zgztt);
        }
    }
    /// <summary>
    /// Fixed-capacity circular byte queue, with writes and reads serialized on syncRoot. Data
    /// occupies length bytes starting at start and wraps past the end of buffer back to index 0.
    /// </summary>
    internal class xhczy
    {
        private readonly byte[] buffer;

        private int start;

        private int length;

        private readonly object syncRoot = new object();

        public int nyzsw => buffer.Length;

        /// <summary>
        /// Free space, which is capacity minus the stored byte count.
        /// </summary>
        public int baeyq => buffer.Length - length;

        public int whzdg => length;

        public xhczy(int capacity)
        {
            buffer = new byte[capacity];
        }

        public void ixuto(byte[] data, int offset, int count)
        {
            lock (syncRoot)
            {
                // A write is all-or-nothing: a count larger than the free space throws before
                // start, length or buffer change.
                if (count > baeyq)
                {
                    throw new InvalidOperationException(gp.he(31086));
                }
                // Example with capacity 8, start 6 and length 0: writing 4 bytes gives
                // writePosition 6 and tail 2, so 2 bytes land at 6 and 7 and the other 2 wrap to
                // indexes 0 and 1.
                int writePosition = (start + length) % buffer.Length;
                length += count;
                int tail = buffer.Length - writePosition;
                if (count <= tail)
                {
                    Array.Copy(data, offset, buffer, writePosition, count);
                    return;
                }
                Array.Copy(data, offset, buffer, writePosition, tail);
                Array.Copy(data, offset + tail, buffer, 0, count - tail);
            }
        }

        public int fxgha(byte[] data, int offset, int count)
        {
            lock (syncRoot)
            {
                // A read is partial: it takes at most the stored count and returns 0 when the
                // buffer is empty, leaving the state untouched.
                count = Math.Min(count, length);
                if (count == 0)
                {
                    return 0;
                }
                int tail = buffer.Length - start;
                if (count <= tail)
                {
                    Array.Copy(buffer, start, data, offset, count);
                    start = (start + count) % buffer.Length;
                }
                else
                {
                    Array.Copy(buffer, start, data, offset, tail);
                    // After a wrapped read the new start equals the number of bytes taken from the
                    // front. Continuing the example, count 4 with tail 2 copies 2 bytes from index
                    // 6 and 2 from index 0, and start becomes 2.
                    start = count - tail;
                    Array.Copy(buffer, 0, data, offset + tail, start);
                }
                length -= count;
                return count;
            }
        }
    }
    /// <summary>
    /// Abstract producer of derived secrets: csvae turns a protocol version, label, hash choice and
    /// seed into bytes, and Dispose releases whatever secret material the implementation holds.
    /// </summary>
    internal abstract class hqddn : IDisposable
    {
        /// <summary>
        /// Label strings for master-secret derivation, kept beside csvae, which takes a label.
        /// </summary>
        public const string bzjoj = "master secret";

        public const string zxxuv = "extended master secret";

        public abstract byte[] csvae(gmdab version, string label, SignatureHashAlgorithm hashAlgorithm, byte[] seed);

        public abstract void Dispose();

        protected hqddn()
        {
        }
    }
    internal class fqifm : hqddn
    {
        private readonly byte[] secret;

        public byte[] ytzyj => secret;

        public fqifm(byte[] secret)
        {
            this.secret = secret;
        }

        /// <summary>
        /// Derives locally with pdwsl keyed by the stored secret and always returns 48 bytes.
        /// </summary>
        public override byte[] csvae(gmdab version, string label, SignatureHashAlgorithm hashAlgorithm, byte[] seed)
        {
            // For versions below 771 the hash argument is ignored and SHA1 is forced, which sends
            // pdwsl down its split-secret MD5/SHA-1 path.
            if ((int)version < 771)
            {
                hashAlgorithm = SignatureHashAlgorithm.SHA1;
            }
            pdwsl pdwsl = new pdwsl(hashAlgorithm, secret, label, seed);
            try
            {
                return pdwsl.GetBytes(48);
            }
            finally
            {
                // Reset runs even if GetBytes throws, so no buffered output outlives the call.
                pdwsl.Reset();
            }
        }

        public override void Dispose()
        {
            // The constructor stores the caller's array without copying, so this zeroes that same
            // array, which ytzyj also returns.
            Array.Clear(secret, 0, secret.Length);
        }
    }
    internal class vhtyi : hqddn
    {
        private readonly xlyvk keyDerivation;

        public vhtyi(xlyvk keyDerivation)
        {
            this.keyDerivation = keyDerivation;
        }

        /// <summary>
        /// Performs no hashing itself. It fills a pfcpi with a fixed name, the numeric version, the
        /// seed and the encoded label, then lets keyDerivation compute the result.
        /// </summary>
        public override byte[] csvae(gmdab version, string label, SignatureHashAlgorithm hashAlgorithm, byte[] seed)
        {
            pfcpi pfcpi = new pfcpi();
            pfcpi.rreje = gp.he(31054);
            pfcpi.qjetn = (int)version;
            pfcpi.dbdng = seed;
            pfcpi.xnshd = qhzro.evpra.GetBytes(label);
            // The hash algorithm name is attached only from version 771 upward; below that mvydz
            // is left unset.
            if ((int)version >= 771)
            {
                pfcpi.mvydz = jhege.uqsch(hashAlgorithm.ToString());
            }
            return keyDerivation.kdtjp(pfcpi);
        }

        public override void Dispose()
        {
            keyDerivation.Dispose();
        }
    }
    /// <summary>
    /// HMAC expansion chain: each step advances the chain value as HMAC(previous chain value) and
    /// emits HMAC(chain value followed by seed).
    /// </summary>
    internal class gtyuy : DeriveBytes
    {
        private byte[] chainValue;

        private byte[] seed;

        private lhecm hmac;

        private EnhancedMemoryStream output;

        public gtyuy(HashingAlgorithmId algorithm, byte[] secret, byte[] seed)
        {
            kudfu kudfu = new kudfu(algorithm);
            kudfu.paeqs = klfpq.hehft;
            kudfu.bivhf(secret);
            hmac = kudfu.eqnbb();
            this.seed = seed;
            output = new EnhancedMemoryStream();
            Reset();
        }

        public override void Reset()
        {
            output.Clear();
            // Restarting the chain from the seed makes the next GetBytes reproduce the stream from
            // its first byte.
            chainValue = seed;
        }

        public override byte[] GetBytes(int count)
        {
            // Whole HMAC blocks are generated until enough bytes are buffered. With SHA-256's
            // 32-byte blocks, GetBytes(48) runs two steps, returns 48 bytes and keeps 16 for the
            // next call.
            while (output.Length < count)
            {
                hmac.cltej(chainValue, 0, chainValue.Length);
                chainValue = hmac.vgfke();
                // gimdd is called after every digest so that the next cltej starts a fresh HMAC
                // computation.
                hmac.gimdd();
                hmac.cltej(chainValue, 0, chainValue.Length);
                hmac.cltej(seed, 0, seed.Length);
                byte[] block = hmac.vgfke();
                hmac.gimdd();
                output.Write(block, 0, block.Length);
            }
            byte[] result = output.GetBytes(0, count);
            // Returned bytes are removed from the front, so the next call continues where this one
            // stopped.
            output.RemoveFirst(count);
            return result;
        }

        /// <summary>
        /// Disposes the HMAC and drops the references to the chain value and seed.
        /// </summary>
        public void dzyxu()
        {
            ((IDisposable)hmac).Dispose();
            chainValue = null;
            seed = null;
        }
    }
    /// <summary>
    /// Chooses the construction by hash. SHA1 selects the XOR of two chains; SHA256, SHA384 and
    /// SHA512 select a single chain; any other value is rejected in the constructor.
    /// </summary>
    internal class pdwsl : DeriveBytes
    {
        private const HashingAlgorithmId Md5HalfAlgorithm = (HashingAlgorithmId)0x10007;

        private SignatureHashAlgorithm algorithm;

        private gtyuy prf;

        private gtyuy md5Prf;

        private gtyuy sha1Prf;

        public override void Reset()
        {
            // Only the chains the constructor created are reset; prf is null on the SHA1 path,
            // which is why it is checked.
            if (algorithm == SignatureHashAlgorithm.SHA1)
            {
                md5Prf.Reset();
                sha1Prf.Reset();
                return;
            }
            if (prf != null)
            {
                prf.Reset();
            }
        }

        public override byte[] GetBytes(int cb)
        {
            switch (algorithm)
            {
                default:
                    return prf.GetBytes(cb);
                case SignatureHashAlgorithm.SHA1:
                    {
                        // Both chains produce the same number of bytes, and the output is their
                        // bytewise XOR.
                        byte[] md5Bytes = md5Prf.GetBytes(cb);
                        byte[] sha1Bytes = sha1Prf.GetBytes(cb);
                        byte[] result = new byte[cb];
                        for (int i = 0; i < cb; i++)
                        {
                            result[i] = (byte)(md5Bytes[i] ^ sha1Bytes[i]);
                        }
                        return result;
                    }
            }
        }

        public pdwsl(SignatureHashAlgorithm hashAlgorithm, byte[] secret, string label, byte[] seed)
        {
            algorithm = hashAlgorithm;
            // Label bytes from qhzro.evpra are concatenated in front of the seed; every chain is
            // seeded with this combined array.
            byte[] labelBytes = qhzro.evpra.GetBytes(label);
            byte[] labelAndSeed = new byte[labelBytes.Length + seed.Length];
            Array.Copy(labelBytes, 0, labelAndSeed, 0, labelBytes.Length);
            Array.Copy(seed, 0, labelAndSeed, labelBytes.Length, seed.Length);
            HashingAlgorithmId hashingAlgorithm;
            if (algorithm != SignatureHashAlgorithm.SHA1)
            {
                switch (hashAlgorithm)
                {
                    default:
                        // Unsupported hashes throw rgezs, so no pdwsl is created for them.
                        throw new rgezs(qgxwh.fcstj, gp.he(31046));
                    case SignatureHashAlgorithm.SHA256:
                        hashingAlgorithm = HashingAlgorithmId.SHA256;
                        break;
                    case SignatureHashAlgorithm.SHA384:
                        hashingAlgorithm = HashingAlgorithmId.SHA384;
                        break;
                    case SignatureHashAlgorithm.SHA512:
                        hashingAlgorithm = HashingAlgorithmId.SHA512;
                        break;
                }
                prf = new gtyuy(hashingAlgorithm, secret, labelAndSeed);
                return;
            }
            // Each half is ceil(length/2) bytes long, taken from the front and from the back of
            // the secret. A 48-byte secret splits into bytes 0–23 and 24–47, while a 5-byte secret
            // gives 0–2 and 2–4, sharing the middle byte.
            int halfLength = (secret.Length + 1) / 2;
            byte[] firstHalf = new byte[halfLength];
            byte[] secondHalf = new byte[halfLength];
            Array.Copy(secret, 0, firstHalf, 0, halfLength);
            Array.Copy(secret, secret.Length - halfLength, secondHalf, 0, halfLength);
            // The first half keys a chain using the algorithm held in Md5HalfAlgorithm, and the
            // second half keys a SHA1 chain.
            md5Prf = new gtyuy(Md5HalfAlgorithm, firstHalf, labelAndSeed);
            sha1Prf = new gtyuy(HashingAlgorithmId.SHA1, secondHalf, labelAndSeed);
        }

        public void mwsuw()
        {
        }
    }
    /// <summary>
    /// Round-based derivation. Round n hashes n label bytes, the secret and random with SHA-1, then
    /// hashes the secret and that 20-byte digest with MD5, adding 16 bytes of output.
    /// </summary>
    internal class manbi : DeriveBytes
    {
        private byte[] random;

        private byte[] secret;

        private lhecm md5;

        private lhecm sha1;

        private int round;

        private byte[] label;

        private EnhancedMemoryStream output = new EnhancedMemoryStream();

        public manbi(byte[] secret, byte[] random)
        {
            this.secret = secret;
            this.random = random;
            md5 = new kudfu(HashingAlgorithmId.MD5).eqnbb();
            sha1 = new kudfu(HashingAlgorithmId.SHA1).eqnbb();
            // The label array holds 26 bytes, and each round uses its first round bytes.
            label = new byte[26];
            Reset();
        }

        public override void Reset()
        {
            output.Clear();
            round = 1;
        }

        public override byte[] GetBytes(int count)
        {
            while (output.Length < count)
            {
                // Round 1 fills one byte with 65, and round 3 fills three bytes with 67.
                for (int i = 0; i < round; i++)
                {
                    label[i] = (byte)(64 + round);
                }
                // Both hashes are reset before every round, so no state carries over between
                // rounds.
                sha1.gimdd();
                sha1.cltej(label, 0, round);
                sha1.cltej(secret, 0, secret.Length);
                sha1.cltej(random, 0, random.Length);
                md5.gimdd();
                md5.cltej(secret, 0, secret.Length);
                md5.cltej(sha1.vgfke(), 0, 20);
                // GetBytes(48) runs rounds 1 to 3 for exactly 48 bytes, and any surplus from a
                // larger block stays buffered for the next call.
                output.Write(md5.vgfke(), 0, 16);
                round++;
            }
            byte[] result = output.GetBytes(0, count);
            output.RemoveFirst(count);
            return result;
        }

        public void rwtxp()
        {
        }
    }
    /// <summary>
    /// Feeds the same data to the md5 and sha1 hashes when they are present. HashSize of 288 bits
    /// equals the 36-byte combined digest.
    /// </summary>
    internal class bmrvn : lhecm, IDisposable
    {
        private lhecm md5;

        private lhecm sha1;

        public int HashSize => 288;

        public void gimdd()
        {
            if (md5 != null)
            {
                md5.gimdd();
            }
            if (sha1 != null)
            {
                sha1.gimdd();
            }
        }

        public void cltej(byte[] data, int offset, int count)
        {
            if (md5 != null)
            {
                md5.cltej(data, offset, count);
            }
            if (sha1 != null)
            {
                sha1.cltej(data, offset, count);
            }
        }

        /// <summary>
        /// Without sha1 only the MD5 digest is returned. Otherwise the result is 16 MD5 bytes
        /// followed by 20 SHA-1 bytes.
        /// </summary>
        public byte[] vgfke()
        {
            if (sha1 == null)
            {
                return md5.vgfke();
            }
            byte[] result = new byte[36];
            Array.Copy(md5.vgfke(), 0, result, 0, 16);
            Array.Copy(sha1.vgfke(), 0, result, 16, 20);
            return result;
        }

        /// <summary>
        /// Wraps each running hash in a soohg in dreff mode with the given secret. Each present
        /// hash fills its slot of the 36-byte result, and the slot of an absent hash stays zero.
        /// </summary>
        public byte[] nmtqe(byte[] secret)
        {
            byte[] result = new byte[36];
            if (md5 != null)
            {
                soohg md5Mac = new soohg(HashingAlgorithmId.MD5, secret, jrjih.dreff);
                Array.Copy(md5Mac.hmweq(md5), 0, result, 0, 16);
            }
            if (sha1 != null)
            {
                soohg sha1Mac = new soohg(HashingAlgorithmId.SHA1, secret, jrjih.dreff);
                Array.Copy(sha1Mac.hmweq(sha1), 0, result, 16, 20);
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
    /// Pad-based keyed hash supporting MD5 and SHA1 only. The inner hash covers the secret, pad1
    /// and the data, and the outer hash covers the secret, pad2 and the inner digest.
    /// </summary>
    internal class soohg : lhecm, IDisposable
    {
        private lhecm innerHash;

        private HashingAlgorithmId algorithm;

        private byte[] pad1;

        private byte[] pad2;

        private jrjih mode;

        private byte[] secret;

        private int hashSize;

        public int HashSize
        {
            get
            {
                return hashSize;
            }
            private set
            {
                hashSize = value;
            }
        }

        public soohg(HashingAlgorithmId algorithm, jrjih mode)
            : this(algorithm, null, mode)
        {
        }

        public soohg(HashingAlgorithmId algorithm, byte[] secret, jrjih mode)
        {
            int padLength;
            // SHA1 uses 40-byte pads with a 160-bit size and MD5 uses 48-byte pads with 128 bits;
            // any other algorithm throws.
            if (algorithm == HashingAlgorithmId.SHA1)
            {
                padLength = 40;
                HashSize = 160;
            }
            else
            {
                if (algorithm != HashingAlgorithmId.MD5)
                {
                    throw new ArgumentException(gp.he(31046));
                }
                padLength = 48;
                HashSize = 128;
            }
            this.algorithm = algorithm;
            this.mode = mode;
            pad1 = new byte[padLength];
            pad2 = new byte[padLength];
            for (int i = 0; i < padLength; i++)
            {
                // pad1 is filled with byte 54 and pad2 with byte 92.
                pad1[i] = 54;
                pad2[i] = 92;
            }
            // Without a supplied secret, a 64-byte random one is generated from nlgdm.xvqdp().
            if (secret == null)
            {
                RandomNumberGenerator randomNumberGenerator = nlgdm.xvqdp();
                this.secret = new byte[64];
                randomNumberGenerator.GetBytes(this.secret);
            }
            else
            {
                // A supplied secret is cloned, so later changes to the caller's array do not
                // affect this instance.
                this.secret = (byte[])secret.Clone();
            }
        }

        public void gimdd()
        {
            innerHash = null;
        }

        public void cltej(byte[] data, int offset, int count)
        {
            // The inner hash is created lazily on the first write after construction or gimdd. In
            // mode 0 the secret and pad1 are written ahead of the data.
            if (innerHash == null)
            {
                innerHash = new kudfu(algorithm).eqnbb();
                if (mode == 0)
                {
                    innerHash.cltej(secret, 0, secret.Length);
                    innerHash.cltej(pad1, 0, pad1.Length);
                }
            }
            innerHash.cltej(data, offset, count);
        }

        public byte[] vgfke()
        {
            return hmweq(innerHash);
        }

        /// <summary>
        /// In any mode other than 0, the secret and pad1 are appended to the given hash at this
        /// point, after the data. The hash is then finalized and its digest fed to a new outer
        /// hash, which is disposed once done.
        /// </summary>
        public byte[] hmweq(lhecm hash)
        {
            if (mode != 0)
            {
                hash.cltej(secret, 0, secret.Length);
                hash.cltej(pad1, 0, pad1.Length);
            }
            lhecm outerHash = new kudfu(algorithm).eqnbb();
            outerHash.cltej(secret, 0, secret.Length);
            outerHash.cltej(pad2, 0, pad2.Length);
            byte[] result = hash.vgfke();
            outerHash.cltej(result, 0, result.Length);
            result = outerHash.vgfke();
            ((IDisposable)outerHash).Dispose();
            return result;
        }

        /// <summary>
        /// Only the lazily created inner hash is disposed; hashes passed to hmweq remain owned by
        /// their callers.
        /// </summary>
        public void Dispose()
        {
            if (innerHash != null)
            {
                ((IDisposable)innerHash).Dispose();
            }
        }
    }
}
