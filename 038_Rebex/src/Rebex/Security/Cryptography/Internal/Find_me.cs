/*
 * Derives TLS key material and computes SHA-2 digests. TlsHashExpansion chains HMAC calls over a
 * seed to produce an open-ended byte stream, and it buffers surplus bytes so that successive
 * GetBytes calls continue the same stream until Reset. TlsPseudoRandomFunction puts a label in
 * front of the seed. It then either uses one expansion keyed with the whole secret, or XORs an MD5
 * expansion and a SHA-1 expansion keyed with the two halves of the secret. Sha256Core and
 * Sha512Core supply the block compression, initial state and output truncation for the 256/224-bit
 * and 512/384-bit variants on top of BlockHashAlgorithm.
 */
using System;
using System.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Cryptography.Internal
{
    /// <summary>
    /// Produces the HMAC chain A(i) = HMAC(secret, A(i-1)) with A(0) = seed, and emits HMAC(secret,
    /// A(i) + seed) for each link as the next output block.
    /// </summary>
    internal class TlsHashExpansion : DeriveBytes
    {
        /// <summary>
        /// Last link of the chain; it starts as the seed and is replaced by one HMAC result per
        /// generated block.
        /// </summary>
        private byte[] currentValue;
        private byte[] seed;
        private IHashTransform hmac;
        /// <summary>
        /// Holds generated bytes that have not been handed out yet, so a later GetBytes call
        /// continues where the previous one stopped.
        /// </summary>
        private MemoryStream output;

        public TlsHashExpansion(HashingAlgorithmId algorithm, byte[] secret, byte[] seed)
        {
            HashingAlgorithm hashing = new HashingAlgorithm(algorithm);
            hashing.KeyMode = HashingAlgorithmKeyMode.HMAC;
            hashing.SetKey(secret);
            hmac = hashing.CreateTransform();
            this.seed = seed;
            output = new MemoryStream();
            // Reset must run here because GetBytes dereferences currentValue, which Reset points
            // at the seed.
            Reset();
        }

        public override void Reset()
        {
            // GetBuffer exposes the whole backing array, including bytes past Length left behind
            // by the shifting in GetBytes, so clearing it wipes every leftover byte before the
            // stream restarts.
            byte[] buffer = output.GetBuffer();
            Array.Clear(buffer, 0, buffer.Length);
            output.SetLength(0);
            currentValue = seed;
        }

        /// <summary>
        /// Generates whole HMAC blocks until enough bytes are buffered, returns the first count
        /// bytes and keeps the rest. For example, with SHA-256 (32-byte blocks), GetBytes(48) runs
        /// the loop twice, returns 48 of 64 bytes and keeps 16; a following GetBytes(10) runs no
        /// loop at all and leaves 6 bytes. A count of zero returns an empty array.
        /// </summary>
        public override byte[] GetBytes(int count)
        {
            byte[] block;
            while (output.Length < count)
            {
                // Advances the chain: the new link is the HMAC of the previous link.
                hmac.Process(currentValue, 0, currentValue.Length);
                currentValue = hmac.GetHash();
                hmac.Reset();
                // The output block is the HMAC of the new link followed by the seed; each HMAC
                // message is closed with GetHash and followed by Reset before the next message is
                // fed.
                hmac.Process(currentValue, 0, currentValue.Length);
                hmac.Process(seed, 0, seed.Length);
                block = hmac.GetHash();
                hmac.Reset();
                output.Write(block, 0, block.Length);
            }
            byte[] buffer = output.GetBuffer();
            byte[] result = new byte[count];
            Array.Copy(buffer, 0, result, 0, count);
            // Moves the unused tail to the front of the buffer and shortens the stream to it, so
            // the next call reads those bytes first.
            int remaining = (int)output.Length - count;
            Array.Copy(buffer, count, buffer, 0, remaining);
            output.SetLength(remaining);
            return result;
        }

        /// <summary>
        /// Disposes the HMAC transform; after this, GetBytes and Reset can no longer run because
        /// currentValue and seed are null.
        /// </summary>
        public void Release()
        {
            hmac.Dispose();
            currentValue = null;
            seed = null;
        }
    }

    /// <summary>
    /// Combines a label, a seed and a secret into the TLS pseudo-random function. Exactly one mode
    /// is set up by the constructor: singleExpansion, or the md5Expansion and sha1Expansion pair.
    /// </summary>
    internal class TlsPseudoRandomFunction : DeriveBytes
    {
        /// <summary>
        /// Set only when a concrete hash algorithm was chosen; when it is null, the MD5/SHA-1 pair
        /// is used instead.
        /// </summary>
        private TlsHashExpansion singleExpansion;
        private TlsHashExpansion md5Expansion;
        private TlsHashExpansion sha1Expansion;

        /// <summary>
        /// Restarts the output stream so the next GetBytes yields the same bytes as the first call
        /// after construction.
        /// </summary>
        public override void Reset()
        {
            if (singleExpansion != null)
            {
                singleExpansion.Reset();
                return;
            }
            md5Expansion.Reset();
            sha1Expansion.Reset();
        }

        public override byte[] GetBytes(int cb)
        {
            if (singleExpansion != null)
            {
                return singleExpansion.GetBytes(cb);
            }
            // Both expansions must produce exactly cb bytes each call so their streams stay
            // aligned. For cb = 12, MD5 generates one 16-byte block and keeps 4 bytes, while SHA-1
            // generates one 20-byte block and keeps 8.
            byte[] md5Bytes = md5Expansion.GetBytes(cb);
            byte[] sha1Bytes = sha1Expansion.GetBytes(cb);
            byte[] result = new byte[cb];
            // Each output byte is the XOR of the matching MD5 and SHA-1 stream bytes.
            for (int i = 0; i < cb; i++)
            {
                result[i] = (byte)(md5Bytes[i] ^ sha1Bytes[i]);
            }
            return result;
        }

        /// <summary>
        /// Maps a signature hash choice to a hashing algorithm id; any value not listed throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static HashingAlgorithmId GetHashingAlgorithmId(SignatureHashAlgorithm alg)
        {
            switch (alg)
            {
                case SignatureHashAlgorithm.MD5SHA1:
                    // MD5SHA1 maps to the default id, which the internal constructor reads as the
                    // request for the combined MD5/SHA-1 mode.
                    return default(HashingAlgorithmId);
                case SignatureHashAlgorithm.SHA256:
                    return HashingAlgorithmId.SHA256;
                case SignatureHashAlgorithm.SHA384:
                    return HashingAlgorithmId.SHA384;
                case SignatureHashAlgorithm.SHA512:
                    return HashingAlgorithmId.SHA512;
                default:
                    throw new ArgumentOutOfRangeException("alg");
            }
        }

        /// <summary>
        /// The label is turned into bytes with ASCII encoding before it reaches the byte-based
        /// constructor.
        /// </summary>
        public TlsPseudoRandomFunction(SignatureHashAlgorithm alg, byte[] secret, string label, byte[] seed)
            : this(GetHashingAlgorithmId(alg), secret, EncodingTools.ASCII.GetBytes(label), seed)
        {
        }

        /// <summary>
        /// Any algorithm equal to the default id selects the split-secret MD5/SHA-1 mode; every
        /// other id keys a single expansion with the whole secret.
        /// </summary>
        internal TlsPseudoRandomFunction(HashingAlgorithmId algorithm, byte[] secret, byte[] label, byte[] seed)
        {
            // Both modes feed label followed by seed as the expansion seed; for example, a 13-byte
            // label and a 64-byte seed give 77 bytes.
            byte[] labelAndSeed = new byte[label.Length + seed.Length];
            Array.Copy(label, 0, labelAndSeed, 0, label.Length);
            Array.Copy(seed, 0, labelAndSeed, label.Length, seed.Length);
            if (algorithm != default(HashingAlgorithmId))
            {
                singleExpansion = new TlsHashExpansion(algorithm, secret, labelAndSeed);
                return;
            }
            // Rounding up makes both halves the same length. A 48-byte secret splits into bytes
            // 0–23 and 24–47; a 5-byte secret gives halfLength 3, bytes 0–2 and 2–4, so the middle
            // byte appears in both halves. An empty secret yields two empty keys.
            int halfLength = (secret.Length + 1) / 2;
            byte[] firstHalf = new byte[halfLength];
            byte[] secondHalf = new byte[halfLength];
            Array.Copy(secret, 0, firstHalf, 0, halfLength);
            // The second half is taken from the end of the secret, not from halfLength, which is
            // what makes an odd-length secret share its middle byte.
            Array.Copy(secret, secret.Length - halfLength, secondHalf, 0, halfLength);
            md5Expansion = new TlsHashExpansion(HashingAlgorithmId.MD5, firstHalf, labelAndSeed);
            sha1Expansion = new TlsHashExpansion(HashingAlgorithmId.SHA1, secondHalf, labelAndSeed);
        }

        public void Release()
        {
        }
    }

    /// <summary>
    /// Compression and state for the 256-bit hash, or, when isSha256 is false, the 224-bit variant
    /// with different initial values and a shorter output.
    /// </summary>
    internal class Sha256Core : BlockHashAlgorithm
    {
        private uint h0;
        private uint h1;
        private uint h2;
        private uint h3;
        private uint h4;
        private uint h5;
        private uint h6;
        private uint h7;
        /// <summary>
        /// Message schedule of 64 words; it is rebuilt from scratch for every block.
        /// </summary>
        private uint[] schedule;
        private bool isSha256;
        private int hashSize;

        public override int HashSize
        {
            get { return hashSize; }
        }

        /// <summary>
        /// BlockSize and LengthFieldSize tell the base class to work in 64-byte blocks with an
        /// 8-byte message-length field.
        /// </summary>
        protected override int BlockSize
        {
            get { return 64; }
        }

        protected override int LengthFieldSize
        {
            get { return 8; }
        }

        /// <summary>
        /// Writes the state words in order at 4-byte offsets; HashSize / 8 gives 32 bytes, or 28
        /// bytes for the 224-bit variant.
        /// </summary>
        protected override byte[] GetHashResult()
        {
            byte[] result = new byte[HashSize / 8];
            WriteUInt32BigEndian(result, 0, h0);
            WriteUInt32BigEndian(result, 4, h1);
            WriteUInt32BigEndian(result, 8, h2);
            WriteUInt32BigEndian(result, 12, h3);
            WriteUInt32BigEndian(result, 16, h4);
            WriteUInt32BigEndian(result, 20, h5);
            WriteUInt32BigEndian(result, 24, h6);
            // The 224-bit output has room for only seven words, so h7 is dropped.
            if (isSha256)
            {
                WriteUInt32BigEndian(result, 28, h7);
            }
            return result;
        }

        public Sha256Core(bool isSha256, bool option) : base(option)
        {
            this.isSha256 = isSha256;
            hashSize = isSha256 ? 256 : 224;
            schedule = new uint[64];
            Reset();
        }

        /// <summary>
        /// Reads four bytes most-significant first and advances offset; bytes 01 02 03 04 give
        /// 0x01020304.
        /// </summary>
        private static uint ReadUInt32(byte[] buffer, ref int offset)
        {
            uint value = (uint)(buffer[offset] << 24 | buffer[offset + 1] << 16 | buffer[offset + 2] << 8 | buffer[offset + 3]);
            offset += 4;
            return value;
        }

        private static uint RotateRight(uint value, int bits)
        {
            return value >> bits | value << (32 - bits);
        }

        /// <summary>
        /// Calls base.Reset first, then clears the schedule so no block data stays behind, and
        /// loads the initial state for the selected variant.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            Array.Clear(schedule, 0, schedule.Length);
            if (isSha256)
            {
                h0 = 1779033703u;
                h1 = 3144134277u;
                h2 = 1013904242u;
                h3 = 2773480762u;
                h4 = 1359893119u;
                h5 = 2600822924u;
                h6 = 528734635u;
                h7 = 1541459225u;
                return;
            }
            h0 = 3238371032u;
            h1 = 914150663u;
            h2 = 812702999u;
            h3 = 4144912697u;
            h4 = 4290775857u;
            h5 = 1750603025u;
            h6 = 1694076839u;
            h7 = 3204075428u;
        }

        /// <summary>
        /// Processes one 64-byte block starting at offset and folds it into h0–h7. All uint
        /// additions wrap modulo 2^32, which holds in the default unchecked context.
        /// </summary>
        protected override void ProcessBlock(byte[] buffer, int offset)
        {
            for (int t = 0; t < 16; t++)
            {
                schedule[t] = ReadUInt32(buffer, ref offset);
            }
            // Each later schedule word mixes the words 2, 7, 15 and 16 positions back, using
            // rotations and shifts.
            for (int t = 16; t < 64; t++)
            {
                uint w2 = schedule[t - 2];
                uint w15 = schedule[t - 15];
                uint sigma1 = RotateRight(w2, 17) ^ RotateRight(w2, 19) ^ (w2 >> 10);
                uint sigma0 = RotateRight(w15, 7) ^ RotateRight(w15, 18) ^ (w15 >> 3);
                schedule[t] = sigma1 + schedule[t - 7] + sigma0 + schedule[t - 16];
            }

            uint a = h0;
            uint b = h1;
            uint c = h2;
            uint d = h3;
            uint e = h4;
            uint f = h5;
            uint g = h6;
            uint h = h7;

            for (int t = 0; t < 64; t++)
            {
                // temp1 adds h, a rotation mix of e, the choose function (each bit from f where e
                // is 1, else from g), the round constant and the schedule word; temp2 adds a
                // rotation mix of a and the bitwise majority of a, b and c.
                uint temp1 = h + (RotateRight(e, 6) ^ RotateRight(e, 11) ^ RotateRight(e, 25)) + (e & (f ^ g) ^ g) + RoundConstants[t] + schedule[t];
                uint temp2 = (RotateRight(a, 2) ^ RotateRight(a, 13) ^ RotateRight(a, 22)) + (a & (b | c) | b & c);
                h = g;
                g = f;
                f = e;
                e = d + temp1;
                d = c;
                c = b;
                b = a;
                a = temp1 + temp2;
            }

            // Adds the working variables to the state entering the block, so the next block and
            // GetHashResult see the updated chaining value.
            h0 = a + h0;
            h1 = b + h1;
            h2 = c + h2;
            h3 = d + h3;
            h4 = e + h4;
            h5 = f + h5;
            h6 = g + h6;
            h7 = h + h7;
        }

        /// <summary>
        /// One constant per round, indexed by t in ProcessBlock; there are 64 entries to match the
        /// 64 rounds.
        /// </summary>
        private static uint[] RoundConstants = new uint[]
        {
            1116352408u, 1899447441u, 3049323471u, 3921009573u, 961987163u, 1508970993u, 2453635748u, 2870763221u,
            3624381080u, 310598401u, 607225278u, 1426881987u, 1925078388u, 2162078206u, 2614888103u, 3248222580u,
            3835390401u, 4022224774u, 264347078u, 604807628u, 770255983u, 1249150122u, 1555081692u, 1996064986u,
            2554220882u, 2821834349u, 2952996808u, 3210313671u, 3336571891u, 3584528711u, 113926993u, 338241895u,
            666307205u, 773529912u, 1294757372u, 1396182291u, 1695183700u, 1986661051u, 2177026350u, 2456956037u,
            2730485921u, 2820302411u, 3259730800u, 3345764771u, 3516065817u, 3600352804u, 4094571909u, 275423344u,
            430227734u, 506948616u, 659060556u, 883997877u, 958139571u, 1322822218u, 1537002063u, 1747873779u,
            1955562222u, 2024104815u, 2227730452u, 2361852424u, 2428436474u, 2756734187u, 3204031479u, 3329325298u
        };
    }

    /// <summary>
    /// 64-bit counterpart of Sha256Core: 128-byte blocks, a 16-byte length field and 80 rounds,
    /// producing 512 bits, or 384 bits when isSha512 is false.
    /// </summary>
    internal class Sha512Core : BlockHashAlgorithm
    {
        private ulong h0;
        private ulong h1;
        private ulong h2;
        private ulong h3;
        private ulong h4;
        private ulong h5;
        private ulong h6;
        private ulong h7;
        private ulong[] schedule;
        private bool isSha512;
        private int hashSize;

        public override int HashSize
        {
            get { return hashSize; }
        }

        protected override int BlockSize
        {
            get { return 128; }
        }

        protected override int LengthFieldSize
        {
            get { return 16; }
        }

        /// <summary>
        /// Writes the state words at 8-byte offsets; for the 384-bit variant, HashSize / 8 is 48,
        /// so h6 and h7 are not written.
        /// </summary>
        protected override byte[] GetHashResult()
        {
            byte[] result = new byte[HashSize / 8];
            WriteUInt64BigEndian(result, 0, h0);
            WriteUInt64BigEndian(result, 8, h1);
            WriteUInt64BigEndian(result, 16, h2);
            WriteUInt64BigEndian(result, 24, h3);
            WriteUInt64BigEndian(result, 32, h4);
            WriteUInt64BigEndian(result, 40, h5);
            if (isSha512)
            {
                WriteUInt64BigEndian(result, 48, h6);
                WriteUInt64BigEndian(result, 56, h7);
            }
            return result;
        }

        public Sha512Core(bool isSha512, bool option) : base(option)
        {
            this.isSha512 = isSha512;
            hashSize = isSha512 ? 512 : 384;
            schedule = new ulong[80];
            Reset();
        }

        /// <summary>
        /// Shifts in eight bytes most-significant first, then advances offset by 8.
        /// </summary>
        private static ulong ReadUInt64(byte[] buffer, ref int offset)
        {
            ulong value = 0;
            for (int i = 0; i < 8; i++)
            {
                value = value << 8 | buffer[offset + i];
            }
            offset += 8;
            return value;
        }

        private static ulong RotateRight(ulong value, int bits)
        {
            return value >> bits | value << (64 - bits);
        }

        /// <summary>
        /// Same order as the 32-bit core: the base state first, then the schedule is cleared, then
        /// the variant's initial words are loaded.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            Array.Clear(schedule, 0, schedule.Length);
            if (isSha512)
            {
                h0 = 7640891576956012808ul;
                h1 = 13503953896175478587ul;
                h2 = 4354685564936845355ul;
                h3 = 11912009170470909681ul;
                h4 = 5840696475078001361ul;
                h5 = 11170449401992604703ul;
                h6 = 2270897969802886507ul;
                h7 = 6620516959819538809ul;
                return;
            }
            h0 = 14680500436340154072ul;
            h1 = 7105036623409894663ul;
            h2 = 10473403895298186519ul;
            h3 = 1526699215303891257ul;
            h4 = 7436329637833083697ul;
            h5 = 10282925794625328401ul;
            h6 = 15784041429090275239ul;
            h7 = 5167115440072839076ul;
        }

        /// <summary>
        /// Same structure as the 32-bit ProcessBlock, with 64-bit words, different rotation amounts
        /// and 80 schedule words; ulong arithmetic wraps modulo 2^64.
        /// </summary>
        protected override void ProcessBlock(byte[] buffer, int offset)
        {
            for (int t = 0; t < 16; t++)
            {
                schedule[t] = ReadUInt64(buffer, ref offset);
            }
            for (int t = 16; t < 80; t++)
            {
                ulong w2 = schedule[t - 2];
                ulong w15 = schedule[t - 15];
                ulong sigma1 = RotateRight(w2, 19) ^ RotateRight(w2, 61) ^ (w2 >> 6);
                ulong sigma0 = RotateRight(w15, 1) ^ RotateRight(w15, 8) ^ (w15 >> 7);
                schedule[t] = sigma1 + schedule[t - 7] + sigma0 + schedule[t - 16];
            }

            ulong a = h0;
            ulong b = h1;
            ulong c = h2;
            ulong d = h3;
            ulong e = h4;
            ulong f = h5;
            ulong g = h6;
            ulong h = h7;

            // Runs one round per schedule word and uses RoundConstants[t] for round t.
            for (int t = 0; t < 80; t++)
            {
                ulong temp1 = h + (RotateRight(e, 14) ^ RotateRight(e, 18) ^ RotateRight(e, 41)) + (e & (f ^ g) ^ g) + RoundConstants[t] + schedule[t];
                ulong temp2 = (RotateRight(a, 28) ^ RotateRight(a, 34) ^ RotateRight(a, 39)) + (a & (b | c) | b & c);
                h = g;
                g = f;
                f = e;
                e = d + temp1;
                d = c;
                c = b;
                b = a;
                a = temp1 + temp2;
            }

            // Feed-forward of the working variables into the chaining state, as in the 32-bit
            // core.
            h0 = a + h0;
            h1 = b + h1;
            h2 = c + h2;
            h3 = d + h3;
            h4 = e + h4;
            h5 = f + h5;
            h6 = g + h6;
            h7 = h + h7;
        }

        /// <summary>
        /// Eighty 64-bit round constants, one for each of the 80 rounds.
        /// </summary>
        private static ulong[] RoundConstants = new ulong[]
        {
            4794697086780616226ul, 8158064640168781261ul, 13096744586834688815ul, 16840607885511220156ul,
            4131703408338449720ul, 6480981068601479193ul, 10538285296894168987ul, 12329834152419229976ul,
            15566598209576043074ul, 1334009975649890238ul, 2608012711638119052ul, 6128411473006802146ul,
            8268148722764581231ul, 9286055187155687089ul, 11230858885718282805ul, 13951009754708518548ul,
            16472876342353939154ul, 17275323862435702243ul, 1135362057144423861ul, 2597628984639134821ul,
            3308224258029322869ul, 5365058923640841347ul, 6679025012923562964ul, 8573033837759648693ul,
            10970295158949994411ul, 12119686244451234320ul, 12683024718118986047ul, 13788192230050041572ul,
            14330467153632333762ul, 15395433587784984357ul, 489312712824947311ul, 1452737877330783856ul,
            2861767655752347644ul, 3322285676063803686ul, 5560940570517711597ul, 5996557281743188959ul,
            7280758554555802590ul, 8532644243296465576ul, 9350256976987008742ul, 10552545826968843579ul,
            11727347734174303076ul, 12113106623233404929ul, 14000437183269869457ul, 14369950271660146224ul,
            15101387698204529176ul, 15463397548674623760ul, 17586052441742319658ul, 1182934255886127544ul,
            1847814050463011016ul, 2177327727835720531ul, 2830643537854262169ul, 3796741975233480872ul,
            4115178125766777443ul, 5681478168544905931ul, 6601373596472566643ul, 7507060721942968483ul,
            8399075790359081724ul, 8693463985226723168ul, 9568029438360202098ul, 10144078919501101548ul,
            10430055236837252648ul, 11840083180663258601ul, 13761210420658862357ul, 14299343276471374635ul,
            14566680578165727644ul, 15097957966210449927ul, 16922976911328602910ul, 17689382322260857208ul,
            500013540394364858ul, 748580250866718886ul, 1242879168328830382ul, 1977374033974150939ul,
            2944078676154940804ul, 3659926193048069267ul, 4368137639120453308ul, 4836135668995329356ul,
            5532061633213252278ul, 6448918945643986474ul, 6902733635092675308ul, 7801388544844847127ul
        };
    }
}
