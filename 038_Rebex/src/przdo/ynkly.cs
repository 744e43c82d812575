/*
 * Computes SHA-512 or, when constructed with false, SHA-384, using 128-byte blocks and 64-bit
 * words through the same fipqp members as the 32-bit hgxrg. The constructor allocates an 80-word
 * schedule and calls gimdd to reset the base and load the variant's eight initial chaining words.
 * Each czefi call compresses one block. It expands 16 big-endian words into 80, runs 80 rounds
 * eight at a time on local copies of the chaining words, then adds them back. aztzy writes all
 * eight words for SHA-512 or the first six for SHA-384.
 */
using System;

namespace przdo
{
    using System;

    internal class ynkly : fipqp
    {
        /// <summary>
        /// Eight 64-bit chaining words that carry the state between blocks. They are changed only
        /// by gimdd and by the final additions in czefi.
        /// </summary>
        private UInt64 state0;
        private UInt64 state1;
        private UInt64 state2;
        private UInt64 state3;
        private UInt64 state4;
        private UInt64 state5;
        private UInt64 state6;
        private UInt64 state7;

        /// <summary>
        /// Expanded message of 80 entries, refilled completely by each czefi call before any entry
        /// is read.
        /// </summary>
        private UInt64[] schedule;

        /// <summary>
        /// Selects the 512 or 384 initial words, the output size, and how many words aztzy writes.
        /// </summary>
        private bool isSha512;
        private int hashSize;

        public override int HashSize
        {
            get { return this.hashSize; }
        }

        protected override int vliic
        {
            // Block length of 128 bytes: 16 words of 8 bytes each.
            get { return 128; }
        }

        protected override int hxnjf
        {
            // A fixed 16 reported to the base class, twice the 8 given by the 32-bit hgxrg.
            get { return 16; }
        }

        protected override byte[] aztzy()
        {
            // The buffer is 64 bytes for SHA-512 and 48 bytes for SHA-384.
            byte[] buffer = new byte[this.HashSize / 8];

            this.sitwd(buffer, 0, this.state0);
            this.sitwd(buffer, 8, this.state1);
            this.sitwd(buffer, 16, this.state2);
            this.sitwd(buffer, 24, this.state3);
            this.sitwd(buffer, 32, this.state4);
            this.sitwd(buffer, 40, this.state5);

            // SHA-384 stops after six words (48 bytes). state6 and state7 still take part in
            // compression but are left out of the digest.
            if (this.isSha512)
            {
                this.sitwd(buffer, 48, this.state6);
                this.sitwd(buffer, 56, this.state7);
            }

            return buffer;
        }

        public ynkly(bool sha512)
        {
            this.isSha512 = sha512;
            this.hashSize = sha512 ? 512 : 384;
            // Allocated before gimdd runs, because gimdd clears it.
            this.schedule = new UInt64[80];
            this.gimdd();
        }

        /// <summary>
        /// Big-endian 8-byte read that advances offset by 8. Each byte is widened to UInt64 before
        /// shifting, because shifting an int by 56 would use a count of 56 &amp; 31 = 24 and put
        /// the byte in the wrong place.
        /// </summary>
        private UInt64 ReadUInt64(byte[] data, ref int offset)
        {
            return
            (
                ((UInt64)data[offset++] << 56) | ((UInt64)data[offset++] << 48) | ((UInt64)data[offset++] << 40) | ((UInt64)data[offset++] << 32) |
                ((UInt64)data[offset++] << 24) | ((UInt64)data[offset++] << 16) | ((UInt64)data[offset++] << 08) | ((UInt64)data[offset++])
            );
        }

        /// <summary>
        /// Resets for reuse. The base state is reset first, then the schedule is zeroed, then the
        /// chaining words are loaded with the standard initial values of SHA-512 or SHA-384.
        /// </summary>
        public override void gimdd()
        {
            base.gimdd();

            Array.Clear(this.schedule, 0, this.schedule.Length);

            if (this.isSha512)
            {
                this.state0 = 0x6A09E667F3BCC908;
                this.state1 = 0xBB67AE8584CAA73B;
                this.state2 = 0x3C6EF372FE94F82B;
                this.state3 = 0xA54FF53A5F1D36F1;
                this.state4 = 0x510E527FADE682D1;
                this.state5 = 0x9B05688C2B3E6C1F;
                this.state6 = 0x1F83D9ABFB41BD6B;
                this.state7 = 0x5BE0CD19137E2179;
            }
            else
            {
                this.state0 = 0xCBBB9D5DC1059ED8;
                this.state1 = 0x629A292A367CD507;
                this.state2 = 0x9159015A3070DD17;
                this.state3 = 0x152FECD8F70E5939;
                this.state4 = 0x67332667FFC00B31;
                this.state5 = 0x8EB44A8768581511;
                this.state6 = 0xDB0C2E0D64F98FA7;
                this.state7 = 0x47B5481DBEFA4FA4;
            }
        }

        /// <summary>
        /// The 80 standard SHA-512 round constants, shared by both variants; entry k is added in
        /// round k.
        /// </summary>
        private static UInt64[] roundConstants = new UInt64[] {
            0x428A2F98D728AE22, 0x7137449123EF65CD, 0xB5C0FBCFEC4D3B2F, 0xE9B5DBA58189DBBC,
            0x3956C25BF348B538, 0x59F111F1B605D019, 0x923F82A4AF194F9B, 0xAB1C5ED5DA6D8118,
            0xD807AA98A3030242, 0x12835B0145706FBE, 0x243185BE4EE4B28C, 0x550C7DC3D5FFB4E2,
            0x72BE5D74F27B896F, 0x80DEB1FE3B1696B1, 0x9BDC06A725C71235, 0xC19BF174CF692694,
            0xE49B69C19EF14AD2, 0xEFBE4786384F25E3, 0x0FC19DC68B8CD5B5, 0x240CA1CC77AC9C65,
            0x2DE92C6F592B0275, 0x4A7484AA6EA6E483, 0x5CB0A9DCBD41FBD4, 0x76F988DA831153B5,
            0x983E5152EE66DFAB, 0xA831C66D2DB43210, 0xB00327C898FB213F, 0xBF597FC7BEEF0EE4,
            0xC6E00BF33DA88FC2, 0xD5A79147930AA725, 0x06CA6351E003826F, 0x142929670A0E6E70,
            0x27B70A8546D22FFC, 0x2E1B21385C26C926, 0x4D2C6DFC5AC42AED, 0x53380D139D95B3DF,
            0x650A73548BAF63DE, 0x766A0ABB3C77B2A8, 0x81C2C92E47EDAEE6, 0x92722C851482353B,
            0xA2BFE8A14CF10364, 0xA81A664BBC423001, 0xC24B8B70D0F89791, 0xC76C51A30654BE30,
            0xD192E819D6EF5218, 0xD69906245565A910, 0xF40E35855771202A, 0x106AA07032BBD1B8,
            0x19A4C116B8D2D0C8, 0x1E376C085141AB53, 0x2748774CDF8EEB99, 0x34B0BCB5E19B48A8,
            0x391C0CB3C5C95A63, 0x4ED8AA4AE3418ACB, 0x5B9CCA4F7763E373, 0x682E6FF3D6B2B8A3,
            0x748F82EE5DEFB2FC, 0x78A5636F43172F60, 0x84C87814A1F0AB72, 0x8CC702081A6439EC,
            0x90BEFFFA23631E28, 0xA4506CEBDE82BDE9, 0xBEF9A3F7B2C67915, 0xC67178F2E372532B,
            0xCA273ECEEA26619C, 0xD186B8C721C0C207, 0xEADA7DD6CDE0EB1E, 0xF57D4F7FEE6ED178,
            0x06F067AA72176FBA, 0x0A637DC5A2C898A6, 0x113F9804BEF90DAE, 0x1B710B35131C471B,
            0x28DB77F523047D84, 0x32CAAB7B40C72493, 0x3C9EBE0A15C9BEBC, 0x431D67C49C100D4C,
            0x4CC5D4BECB3E42B6, 0x597F299CFC657E2A, 0x5FCB6FAB3AD6FAEC, 0x6C44198C4A475817,
        };

        /// <summary>
        /// Compresses the 128 bytes at offset into the chaining words, so the array needs at least
        /// offset + 128 bytes. The 64-bit sums are expected to wrap around.
        /// </summary>
        protected override void czefi(byte[] block, int offset)
        {
            for (int index = 0; index < 16; index++)
            {
                this.schedule[index] = this.ReadUInt64(block, ref offset);
            }

            // For i = 16..79, word i is s1 of word i-2, plus word i-7, plus s0 of word i-15, plus
            // word i-16. At i = 79 this reads entries 77, 72, 64 and 63, all already filled.
            for (int index = 16; index < 80; index++)
            {
                UInt64 c1 = this.schedule[index - 2];
                UInt64 c2 = this.schedule[index - 15];

                // Rotations are written as (x >> n) | (x << (64 - n)): 19/45 and 61/3 here, 1/63
                // and 8/56 on the next line. The third term of each line is a plain shift by 6 or
                // 7.
                UInt64 s1 = (c1 >> 19 | (c1 << 45)) ^ (c1 >> 61 | (c1 << 3)) ^ (c1 >> 06);
                UInt64 s0 = (c2 >> 1 | (c2 << 63)) ^ (c2 >> 08 | (c2 << 56)) ^ (c2 >> 07);

                this.schedule[index] = s1 + this.schedule[index - 7] + s0 + this.schedule[index - 16];
            }

            UInt64 a = this.state0;
            UInt64 b = this.state1;
            UInt64 c = this.state2;
            UInt64 d = this.state3;
            UInt64 e = this.state4;
            UInt64 f = this.state5;
            UInt64 g = this.state6;
            UInt64 h = this.state7;

            // Eight rounds per pass: seven increments in the body plus the loop's own advance
            // index by 8. So 80 rounds run in 10 passes, and index stays aligned with
            // roundConstants and schedule.
            for (int index = 0; index < 80; index++)
            {
                // The big sigma of e uses rotations of 14, 18 and 41; the big sigma of a, below,
                // uses 28, 34 and 39.
                UInt64 S1 = (e >> 14 | (e << 50)) ^ (e >> 18 | (e << 46)) ^ (e >> 41 | (e << 23));
                // Choice in its xor form, equal to (e & f) ^ (~e & g).
                UInt64 ch = (e & (f ^ g)) ^ g;
                UInt64 t = h + S1 + ch + roundConstants[index] + this.schedule[index];
                UInt64 S0 = (a >> 28 | (a << 36)) ^ (a >> 34 | (a << 30)) ^ (a >> 39 | (a << 25));
                // Majority of a, b and c, written with and/or.
                UInt64 maj = (a & (b | c)) | (b & c);
                UInt64 a1 = t + S0 + maj;
                // Each round produces only a new a (t + S0 + maj) and a new e (d + t); the other
                // words just move one position. So round two takes g as its h term, round three
                // takes f, and round four takes e.
                UInt64 e1 = d + t;
                index++;

                S1 = (e1 >> 14 | (e1 << 50)) ^ (e1 >> 18 | (e1 << 46)) ^ (e1 >> 41 | (e1 << 23));
                ch = (e1 & (e ^ f)) ^ f;
                t = g + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a1 >> 28 | (a1 << 36)) ^ (a1 >> 34 | (a1 << 30)) ^ (a1 >> 39 | (a1 << 25));
                maj = (a1 & (a | b)) | (a & b);
                UInt64 a2 = t + S0 + maj;
                UInt64 e2 = c + t;
                index++;

                S1 = (e2 >> 14 | (e2 << 50)) ^ (e2 >> 18 | (e2 << 46)) ^ (e2 >> 41 | (e2 << 23));
                ch = (e2 & (e1 ^ e)) ^ e;
                t = f + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a2 >> 28 | (a2 << 36)) ^ (a2 >> 34 | (a2 << 30)) ^ (a2 >> 39 | (a2 << 25));
                maj = (a2 & (a1 | a)) | (a1 & a);
                UInt64 a3 = t + S0 + maj;
                UInt64 e3 = b + t;
                index++;

                S1 = (e3 >> 14 | (e3 << 50)) ^ (e3 >> 18 | (e3 << 46)) ^ (e3 >> 41 | (e3 << 23));
                ch = (e3 & (e2 ^ e1)) ^ e1;
                t = e + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a3 >> 28 | (a3 << 36)) ^ (a3 >> 34 | (a3 << 30)) ^ (a3 >> 39 | (a3 << 25));
                maj = (a3 & (a2 | a1)) | (a2 & a1);
                UInt64 a4 = t + S0 + maj;
                UInt64 e4 = a + t;
                index++;

                S1 = (e4 >> 14 | (e4 << 50)) ^ (e4 >> 18 | (e4 << 46)) ^ (e4 >> 41 | (e4 << 23));
                ch = (e4 & (e3 ^ e2)) ^ e2;
                t = e1 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (a4 >> 28 | (a4 << 36)) ^ (a4 >> 34 | (a4 << 30)) ^ (a4 >> 39 | (a4 << 25));
                maj = (a4 & (a3 | a2)) | (a3 & a2);
                // Rounds five to eight write into d/h, c/g, b/f and a/e. After the pass, a..h hold
                // the new a and e values of rounds eight, seven, six and five in the order the
                // next pass expects.
                d = t + S0 + maj;
                h = a1 + t;
                index++;

                S1 = (h >> 14 | (h << 50)) ^ (h >> 18 | (h << 46)) ^ (h >> 41 | (h << 23));
                ch = (h & (e4 ^ e3)) ^ e3;
                t = e2 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (d >> 28 | (d << 36)) ^ (d >> 34 | (d << 30)) ^ (d >> 39 | (d << 25));
                maj = (d & (a4 | a3)) | (a4 & a3);
                c = t + S0 + maj;
                g = a2 + t;
                index++;

                S1 = (g >> 14 | (g << 50)) ^ (g >> 18 | (g << 46)) ^ (g >> 41 | (g << 23));
                ch = (g & (h ^ e4)) ^ e4;
                t = e3 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (c >> 28 | (c << 36)) ^ (c >> 34 | (c << 30)) ^ (c >> 39 | (c << 25));
                maj = (c & (d | a4)) | (d & a4);
                b = t + S0 + maj;
                f = a3 + t;
                index++;

                S1 = (f >> 14 | (f << 50)) ^ (f >> 18 | (f << 46)) ^ (f >> 41 | (f << 23));
                ch = (f & (g ^ h)) ^ h;
                t = e4 + S1 + ch + roundConstants[index] + this.schedule[index];
                S0 = (b >> 28 | (b << 36)) ^ (b >> 34 | (b << 30)) ^ (b >> 39 | (b << 25));
                maj = (b & (c | d)) | (c & d);
                a = t + S0 + maj;
                e = a4 + t;
            }

            // Adds this block's result into the previous chaining words, which then serve the next
            // block or aztzy.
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
