/*
 * Computes SHA-256 or, when constructed with false, SHA-224, using 64-byte blocks and 32-bit words
 * through the members it overrides from fipqp. The constructor allocates the message schedule and
 * then calls gimdd, which resets the base, clears the schedule and loads the eight chaining words
 * for the chosen variant. Each czefi call compresses one block. It expands the block into 64
 * schedule words, runs 64 rounds on local copies of the chaining words and adds the results back.
 * aztzy then writes the chaining words out as the digest, stopping after seven words for the
 * 224-bit variant.
 */
using System;

namespace przdo
{
    using System;

    internal class hgxrg : fipqp
    {
        /// <summary>
        /// The eight chaining words carry the hash state from one block to the next. They change
        /// only in gimdd and in the final additions of czefi.
        /// </summary>
        private UInt32 state0;
        private UInt32 state1;
        private UInt32 state2;
        private UInt32 state3;
        private UInt32 state4;
        private UInt32 state5;
        private UInt32 state6;
        private UInt32 state7;

        /// <summary>
        /// Scratch array of 64 expanded message words shared by every czefi call. Each call
        /// overwrites all 64 entries before any entry is read.
        /// </summary>
        private UInt32[] schedule;

        /// <summary>
        /// Picks the variant: it decides which initial words gimdd loads, whether the output size
        /// is 256 or 224 bits, and whether aztzy writes the eighth word.
        /// </summary>
        private bool isSha256;
        private int hashSize;

        public override int HashSize
        {
            get { return this.hashSize; }
        }

        /// <summary>
        /// Block length in bytes; czefi consumes 16 words of 4 bytes each, 64 bytes, per call.
        /// </summary>
        protected override int vliic
        {
            get { return 64; }
        }

        /// <summary>
        /// A fixed 8 reported to the base class, the same for both variants.
        /// </summary>
        protected override int hxnjf
        {
            get { return 8; }
        }

        protected override byte[] aztzy()
        {
            // The digest length follows HashSize: 256 / 8 = 32 bytes or 224 / 8 = 28 bytes.
            byte[] buffer = new byte[this.HashSize / 8];

            this.kysne(buffer, 0, this.state0);
            this.kysne(buffer, 4, this.state1);
            this.kysne(buffer, 8, this.state2);
            this.kysne(buffer, 12, this.state3);
            this.kysne(buffer, 16, this.state4);
            this.kysne(buffer, 20, this.state5);
            this.kysne(buffer, 24, this.state6);

            // Only the 256-bit variant emits state7. For SHA-224 the buffer ends at byte 28, so a
            // write at offset 28 would run past it.
            if (this.isSha256)
            {
                this.kysne(buffer, 28, this.state7);
            }

            return buffer;
        }

        public hgxrg(bool sha256)
        {
            this.isSha256 = sha256;
            this.hashSize = sha256 ? 256 : 224;
            // The schedule must exist before gimdd runs, because gimdd clears it; swapping these
            // two lines would fail with a null reference.
            this.schedule = new UInt32[64];
            this.gimdd();
        }

        /// <summary>
        /// Reads four bytes big-endian and advances offset by 4. C# evaluates the operands left to
        /// right, so the bytes 01 02 03 04 give 0x01020304.
        /// </summary>
        private uint ReadUInt32(byte[] data, ref int offset)
        {
            return (uint)((data[offset++] << 24) | (data[offset++] << 16) | (data[offset++] << 8) | data[offset++]);
        }

        /// <summary>
        /// Resets the hash so the instance can be reused. The base state is reset first, then the
        /// schedule is zeroed, then the chaining words take the standard initial values of the
        /// selected variant.
        /// </summary>
        public override void gimdd()
        {
            base.gimdd();

            Array.Clear(this.schedule, 0, this.schedule.Length);

            if (this.isSha256)
            {
                this.state0 = 0x6A09E667;
                this.state1 = 0xBB67AE85;
                this.state2 = 0x3C6EF372;
                this.state3 = 0xA54FF53A;
                this.state4 = 0x510E527F;
                this.state5 = 0x9B05688C;
                this.state6 = 0x1F83D9AB;
                this.state7 = 0x5BE0CD19;
            }
            else
            {
                this.state0 = 0xC1059ED8;
                this.state1 = 0x367CD507;
                this.state2 = 0x3070DD17;
                this.state3 = 0xF70E5939;
                this.state4 = 0xFFC00B31;
                this.state5 = 0x68581511;
                this.state6 = 0x64F98FA7;
                this.state7 = 0xBEFA4FA4;
            }
        }

        /// <summary>
        /// The 64 standard SHA-256 round constants, shared by both variants; constant k is added in
        /// round k.
        /// </summary>
        private static UInt32[] roundConstants = new UInt32[] {
            0x428A2F98, 0x71374491, 0xB5C0FBCF, 0xE9B5DBA5, 0x3956C25B, 0x59F111F1, 0x923F82A4,
            0xAB1C5ED5, 0xD807AA98, 0x12835B01, 0x243185BE, 0x550C7DC3, 0x72BE5D74, 0x80DEB1FE,
            0x9BDC06A7, 0xC19BF174, 0xE49B69C1, 0xEFBE4786, 0x0FC19DC6, 0x240CA1CC, 0x2DE92C6F,
            0x4A7484AA, 0x5CB0A9DC, 0x76F988DA, 0x983E5152, 0xA831C66D, 0xB00327C8, 0xBF597FC7,
            0xC6E00BF3, 0xD5A79147, 0x06CA6351, 0x14292967, 0x27B70A85, 0x2E1B2138, 0x4D2C6DFC,
            0x53380D13, 0x650A7354, 0x766A0ABB, 0x81C2C92E, 0x92722C85, 0xA2BFE8A1, 0xA81A664B,
            0xC24B8B70, 0xC76C51A3, 0xD192E819, 0xD6990624, 0xF40E3585, 0x106AA070, 0x19A4C116,
            0x1E376C08, 0x2748774C, 0x34B0BCB5, 0x391C0CB3, 0x4ED8AA4A, 0x5B9CCA4F, 0x682E6FF3,
            0x748F82EE, 0x78A5636F, 0x84C87814, 0x8CC70208, 0x90BEFFFA, 0xA4506CEB, 0xBEF9A3F7,
            0xC67178F2
        };

        /// <summary>
        /// Compresses the 64-byte block at offset into the chaining words, so the array must hold
        /// at least offset + 64 bytes. The arithmetic relies on 32-bit addition wrapping around.
        /// </summary>
        protected override void czefi(byte[] block, int offset)
        {
            for (int index = 0; index < 16; index++)
            {
                this.schedule[index] = this.ReadUInt32(block, ref offset);
            }

            // Word i combines a rotate-and-shift of words i-2 and i-15 with words i-7 and i-16.
            // For i = 16 that reads entries 14, 1, 9 and 0, all loaded just above.
            for (int index = 16; index < 64; index++)
            {
                UInt32 c1 = this.schedule[index - 2];
                UInt32 c2 = this.schedule[index - 15];

                // Each rotate-right by n is written as (x >> n) | (x << (32 - n)), for example
                // 17/15 and 19/13. The last term on each line is a plain shift, not a rotation.
                UInt32 s1 = (c1 >> 17 | (c1 << 15)) ^ (c1 >> 19 | (c1 << 13)) ^ (c1 >> 10);
                UInt32 s0 = (c2 >> 7 | (c2 << 25)) ^ (c2 >> 18 | (c2 << 14)) ^ (c2 >> 03);

                this.schedule[index] = s1 + this.schedule[index - 7] + s0 + this.schedule[index - 16];
            }

            UInt32 a = this.state0;
            UInt32 b = this.state1;
            UInt32 c = this.state2;
            UInt32 d = this.state3;
            UInt32 e = this.state4;
            UInt32 f = this.state5;
            UInt32 g = this.state6;
            UInt32 h = this.state7;

            // The loop is unrolled eight rounds deep: the body increments index seven times and
            // the for clause once more, so 64 rounds take 8 passes. Instead of shifting a..h after
            // every round, later rounds read renamed temporaries (a1..a4, e1..e4) in their place.
            for (int index = 0; index < 64; index++)
            {
                UInt32 S1 = (e >> 6 | (e << 26)) ^ (e >> 11 | (e << 21)) ^ (e >> 25 | (e << 7));
                // Choice in a shorter form: (e & (f ^ g)) ^ g takes f's bit where e has a 1 and
                // g's bit where e has a 0.
                UInt32 ch = (e & (f ^ g)) ^ g;
                UInt32 t = h + S1 + ch + roundConstants[index] + this.schedule[index];
                UInt32 S0 = (a >> 2 | (a << 30)) ^ (a >> 13 | (a << 19)) ^ (a >> 22 | (a << 10));
                // Majority: a bit is set when at least two of a, b and c have it set.
                UInt32 maj = (a & (b | c)) | (b & c);
                UInt32 a1 = t + S0 + maj;
                // Each round computes only a new a and a new e. The other six words are the
                // previous ones moved one position along, which is why round two uses g where
                // round one used h.
                UInt32 e1 = d + t;
                index++;

                S1 = (e1 >> 6 | (e1 << 26)) ^ (e1 >> 11 | (e1 << 21)) ^ (e1 >> 25 | (e1 << 7));
                ch = (e1 & (e ^ f)) ^ f;
                t = g + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a1 >> 2 | (a1 << 30)) ^ (a1 >> 13 | (a1 << 19)) ^ (a1 >> 22 | (a1 << 10));
                maj = (a1 & (a | b)) | (a & b);
                UInt32 a2 = t + S0 + maj;
                UInt32 e2 = c + t;
                index++;

                S1 = (e2 >> 6 | (e2 << 26)) ^ (e2 >> 11 | (e2 << 21)) ^ (e2 >> 25 | (e2 << 7));
                ch = (e2 & (e1 ^ e)) ^ e;
                t = f + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a2 >> 2 | (a2 << 30)) ^ (a2 >> 13 | (a2 << 19)) ^ (a2 >> 22 | (a2 << 10));
                maj = (a2 & (a1 | a)) | (a1 & a);
                UInt32 a3 = t + S0 + maj;
                UInt32 e3 = b + t;
                index++;

                S1 = (e3 >> 6 | (e3 << 26)) ^ (e3 >> 11 | (e3 << 21)) ^ (e3 >> 25 | (e3 << 7));
                ch = (e3 & (e2 ^ e1)) ^ e1;
                t = e + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a3 >> 2 | (a3 << 30)) ^ (a3 >> 13 | (a3 << 19)) ^ (a3 >> 22 | (a3 << 10));
                maj = (a3 & (a2 | a1)) | (a2 & a1);
                UInt32 a4 = t + S0 + maj;
                UInt32 e4 = a + t;
                index++;

                S1 = (e4 >> 6 | (e4 << 26)) ^ (e4 >> 11 | (e4 << 21)) ^ (e4 >> 25 | (e4 << 7));
                ch = (e4 & (e3 ^ e2)) ^ e2;
                t = e1 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a4 >> 2 | (a4 << 30)) ^ (a4 >> 13 | (a4 << 19)) ^ (a4 >> 22 | (a4 << 10));
                maj = (a4 & (a3 | a2)) | (a3 & a2);
                // From round five on, results land straight in the final names. After eight
                // rounds, d and h hold round five's new a and e, c and g hold round six's, b and f
                // round seven's, and a and e round eight's, so the next pass starts in the right
                // order.
                d = t + S0 + maj;
                h = a1 + t;
                index++;

                S1 = (h >> 6 | (h << 26)) ^ (h >> 11 | (h << 21)) ^ (h >> 25 | (h << 7));
                ch = (h & (e4 ^ e3)) ^ e3;
                t = e2 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (d >> 2 | (d << 30)) ^ (d >> 13 | (d << 19)) ^ (d >> 22 | (d << 10));
                maj = (d & (a4 | a3)) | (a4 & a3);
                c = t + S0 + maj;
                g = a2 + t;
                index++;

                S1 = (g >> 6 | (g << 26)) ^ (g >> 11 | (g << 21)) ^ (g >> 25 | (g << 7));
                ch = (g & (h ^ e4)) ^ e4;
                t = e3 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (c >> 2 | (c << 30)) ^ (c >> 13 | (c << 19)) ^ (c >> 22 | (c << 10));
                maj = (c & (d | a4)) | (d & a4);
                b = t + S0 + maj;
                f = a3 + t;
                index++;

                S1 = (f >> 6 | (f << 26)) ^ (f >> 11 | (f << 21)) ^ (f >> 25 | (f << 7));
                ch = (f & (g ^ h)) ^ h;
                t = e4 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (b >> 2 | (b << 30)) ^ (b >> 13 | (b << 19)) ^ (b >> 22 | (b << 10));
                maj = (b & (c | d)) | (c & d);
                a = t + S0 + maj;
                e = a4 + t;
            }

            // Feed-forward: the round output is added to the chaining words from before this
            // block, giving the state for the next block or for aztzy.
            this.state0 += a;
            this.state1 += b;
            this.state2 += c;
            this.state3 += d;
            this.state4 += e;
            this.state5 += f;
            this.state6 += g;
            this.state7 += h;
        }
    }
}
