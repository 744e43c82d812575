using System;


namespace tzguv
{
    /// <summary>
    /// SHA-384 or SHA-512 implementation.
    /// </summary>
    internal class mtosl : gwezt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="mtosl"/> class.
        /// </summary>
        public mtosl(bool is512, bool useFips)
            : base(useFips)
        {
            // Like the 256-bit variant, this flag must be set before wnird picks the initial
            // values.
            m_is512 = is512;
            m_hashSize = is512 ? 512 : 384;

            // The message schedule has 80 words, one for each of the 80 rounds.
            m_w = new UInt64[80];

            // initialize the state
            this.wnird();
        }

        #region Convert

        /// <summary>
        /// Converts a 'word' (64bit unsigned integer) stored in the byte array into an integer.
        /// </summary>
        /// <param name="block">Block to convert.</param>
        /// <param name="offset">Position starting index in the block.</param>
        /// <returns>Converted value.</returns>
        /// <remarks>
        /// Increases position by 8.
        /// </remarks>
        private ulong ReadWord(byte[] block, ref int offset)
        {
            // Each byte is cast to ulong before shifting, because a shift of 32 or more on an int
            // would not reach the upper bits.
            return ((ulong)block[offset++] << 56) | ((ulong)block[offset++] << 48)
                | ((ulong)block[offset++] << 40) | ((ulong)block[offset++] << 32)
                | ((ulong)block[offset++] << 24) | ((ulong)block[offset++] << 16)
                | ((ulong)block[offset++] << 8) | ((ulong)block[offset++]);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Initializes the inner implementation state.
        /// </summary>
        /// <remarks>
        /// Call this method from constructor or to reset to start a new calculation.
        /// </remarks>
        public override void wnird()
        {
            // Resets the shared counters and buffer first. The subclass state follows.
            base.wnird(); // NOTE: always call this first

            Array.Clear(m_w, 0, m_w.Length);

            // SHA-384 uses the same rounds as SHA-512 but starts from different values and keeps
            // only six words of output.
            if (m_is512)
            {
                // according to SHA-512 spec
                this.H_0 = 0x6A09E667F3BCC908UL;
                this.H_1 = 0xBB67AE8584CAA73BUL;
                this.H_2 = 0x3C6EF372FE94F82BUL;
                this.H_3 = 0xA54FF53A5F1D36F1UL;
                this.H_4 = 0x510E527FADE682D1UL;
                this.H_5 = 0x9B05688C2B3E6C1FUL;
                this.H_6 = 0x1F83D9ABFB41BD6BUL;
                this.H_7 = 0x5BE0CD19137E2179UL;
            }
            else
            {
                // according to SHA-384 spec
                this.H_0 = 0xCBBB9D5DC1059ED8UL;
                this.H_1 = 0x629A292A367CD507UL;
                this.H_2 = 0x9159015A3070DD17UL;
                this.H_3 = 0x152FECD8F70E5939UL;
                this.H_4 = 0x67332667FFC00B31UL;
                this.H_5 = 0x8EB44A8768581511UL;
                this.H_6 = 0xDB0C2E0D64F98FA7UL;
                this.H_7 = 0x47B5481DBEFA4FA4UL;
            }
        }

        /// <summary>
        /// One pass in the hashing algorithm; transforms the current intermediate hash value.
        /// </summary>
        /// <param name="input">Input block.</param>
        /// <param name="inputOffset">Starting offset in the input block.</param>
        protected override void HashPass(byte[] input, int inputOffset)
        {
            // W array represents the message schedule (see the paper)
            // first 16 words come from the input block, rest is computed from the schedule
            for (int t = 0; t < 16; t++)
            {
                m_w[t] = ReadWord(input, ref inputOffset);
            }

            // The same recurrence as SHA-256, but with 64-bit rotations and shift amounts.
            for (int t = 16; t < 80; t++)
            {
                ulong theta1 = m_w[t - 2], theta0 = m_w[t - 15];
                // Rotations are written as a pair of shifts that sum to 64, for example >>19 with
                // <<45.
                m_w[t] = ((((theta1 >> 19) | (theta1 << 45)) ^ ((theta1 >> 61) | (theta1 << 3)) ^ (theta1 >> 6)) + m_w[t - 7]
                    + (((theta0 >> 1) | (theta0 << 63)) ^ ((theta0 >> 8) | (theta0 << 56)) ^ (theta0 >> 7)) + m_w[t - 16]);
            }

            ulong a = H_0, b = H_1, c = H_2, d = H_3, e = H_4, f = H_5, g = H_6, h = H_7;

            // Unrolled eight ways with the roles of the variables rotated. The 80 rounds make 10
            // passes, so the round count must stay a multiple of 8.
            for (int t = 0; t < 80; t++)
            {
                // The Sigma rotations of 14, 18 and 41 apply to e, and those of 28, 34 and 39
                // apply to a. Addition wraps modulo 2^64.
                ulong T1 = h + (((e >> 14) | (e << 50)) ^ ((e >> 18) | (e << 46)) ^ ((e >> 41) | (e << 23))) + ((e & (f ^ g)) ^ g) + g_roundConstants[t] + m_w[t];
                ulong T2 = (((a >> 28) | (a << 36)) ^ ((a >> 34) | (a << 30)) ^ ((a >> 39) | (a << 25))) + ((a & (b | c)) | (b & c));
                h = T1 + T2;
                d = T1 + d;

                t++;
                T1 = g + (((d >> 14) | (d << 50)) ^ ((d >> 18) | (d << 46)) ^ ((d >> 41) | (d << 23))) + ((d & (e ^ f)) ^ f) + g_roundConstants[t] + m_w[t];
                T2 = (((h >> 28) | (h << 36)) ^ ((h >> 34) | (h << 30)) ^ ((h >> 39) | (h << 25))) + ((h & (a | b)) | (a & b));
                g = T1 + T2;
                c = T1 + c;

                t++;
                T1 = f + (((c >> 14) | (c << 50)) ^ ((c >> 18) | (c << 46)) ^ ((c >> 41) | (c << 23))) + ((c & (d ^ e)) ^ e) + g_roundConstants[t] + m_w[t];
                T2 = (((g >> 28) | (g << 36)) ^ ((g >> 34) | (g << 30)) ^ ((g >> 39) | (g << 25))) + ((g & (h | a)) | (h & a));
                f = T1 + T2;
                b = T1 + b;

                t++;
                T1 = e + (((b >> 14) | (b << 50)) ^ ((b >> 18) | (b << 46)) ^ ((b >> 41) | (b << 23))) + ((b & (c ^ d)) ^ d) + g_roundConstants[t] + m_w[t];
                T2 = (((f >> 28) | (f << 36)) ^ ((f >> 34) | (f << 30)) ^ ((f >> 39) | (f << 25))) + ((f & (g | h)) | (g & h));
                e = T1 + T2;
                a = T1 + a;

                t++;
                T1 = d + (((a >> 14) | (a << 50)) ^ ((a >> 18) | (a << 46)) ^ ((a >> 41) | (a << 23))) + ((a & (b ^ c)) ^ c) + g_roundConstants[t] + m_w[t];
                T2 = (((e >> 28) | (e << 36)) ^ ((e >> 34) | (e << 30)) ^ ((e >> 39) | (e << 25))) + ((e & (f | g)) | (f & g));
                d = T1 + T2;
                h = T1 + h;

                t++;
                T1 = c + (((h >> 14) | (h << 50)) ^ ((h >> 18) | (h << 46)) ^ ((h >> 41) | (h << 23))) + ((h & (a ^ b)) ^ b) + g_roundConstants[t] + m_w[t];
                T2 = (((d >> 28) | (d << 36)) ^ ((d >> 34) | (d << 30)) ^ ((d >> 39) | (d << 25))) + ((d & (e | f)) | (e & f));
                c = T1 + T2;
                g = T1 + g;

                t++;
                T1 = b + (((g >> 14) | (g << 50)) ^ ((g >> 18) | (g << 46)) ^ ((g >> 41) | (g << 23))) + ((g & (h ^ a)) ^ a) + g_roundConstants[t] + m_w[t];
                T2 = (((c >> 28) | (c << 36)) ^ ((c >> 34) | (c << 30)) ^ ((c >> 39) | (c << 25))) + ((c & (d | e)) | (d & e));
                b = T1 + T2;
                f = T1 + f;

                t++;
                T1 = a + (((f >> 14) | (f << 50)) ^ ((f >> 18) | (f << 46)) ^ ((f >> 41) | (f << 23))) + ((f & (g ^ h)) ^ h) + g_roundConstants[t] + m_w[t];
                T2 = (((b >> 28) | (b << 36)) ^ ((b >> 34) | (b << 30)) ^ ((b >> 39) | (b << 25))) + ((b & (c | d)) | (c & d));
                a = T1 + T2;
                e = T1 + e;
            }

            // Feed-forward addition into the chained state.
            H_0 = a + H_0;
            H_1 = b + H_1;
            H_2 = c + H_2;
            H_3 = d + H_3;
            H_4 = e + H_4;
            H_5 = f + H_5;
            H_6 = g + H_6;
            H_7 = h + H_7;
        }

        /// <summary>
        /// Converts the state to the message digest.
        /// </summary>
        /// <returns>Message digest.</returns>
        protected override byte[] GetDigest()
        {
            // convert the state to byte array
            byte[] digest = new byte[this.HashSize / 8];
            // Each state word becomes 8 big-endian bytes, so H_5 ends at byte 48, the SHA-384
            // length.
            this.WriteUInt64(digest, 0, H_0);
            this.WriteUInt64(digest, 8, H_1);
            this.WriteUInt64(digest, 16, H_2);
            this.WriteUInt64(digest, 24, H_3);
            this.WriteUInt64(digest, 32, H_4);
            this.WriteUInt64(digest, 40, H_5);

            // 384 digest uses only the first six state variables (384/8 = 48bytes)
            if (m_is512)
            {
                this.WriteUInt64(digest, 48, H_6);
                this.WriteUInt64(digest, 56, H_7);
            }

            return digest;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the size of the transformation block (in bytes); 128 for SHA-512 and SHA-384.
        /// </summary>
        protected override int BlockSize { get { return 128; } }

        /// <summary>
        /// Gets the size of the message bit counter (in bytes); 16 (128 bits) for SHA-384 and SHA-512.
        /// </summary>
        protected override int CounterSize { get { return 16; } }

        /// <summary>
        /// Gets the size of the hash value in bits.
        /// </summary>
        /// <remarks>
        /// Either 384 bits or 512 bits in size.
        /// </remarks>
        public override int HashSize { get { return m_hashSize; } }

        #endregion
        #region Fields

        /// <summary>
        /// Compression function constants.
        /// </summary>
        /// <remarks>
        /// The constants represent the first 64 bits of the fractional parts of the cube roots
        /// of the first eighty prime numbers.
        /// </remarks>
        private static ulong[] g_roundConstants = new ulong[] {
                0x428A2F98D728AE22UL,0x7137449123EF65CDUL,0xB5C0FBCFEC4D3B2FUL,0xE9B5DBA58189DBBCUL,0x3956C25BF348B538UL,0x59F111F1B605D019UL,0x923F82A4AF194F9BUL,0xAB1C5ED5DA6D8118UL,
                0xD807AA98A3030242UL,0x12835B0145706FBEUL,0x243185BE4EE4B28CUL,0x550C7DC3D5FFB4E2UL,0x72BE5D74F27B896FUL,0x80DEB1FE3B1696B1UL,0x9BDC06A725C71235UL,0xC19BF174CF692694UL,
                0xE49B69C19EF14AD2UL,0xEFBE4786384F25E3UL,0x0FC19DC68B8CD5B5UL,0x240CA1CC77AC9C65UL,0x2DE92C6F592B0275UL,0x4A7484AA6EA6E483UL,0x5CB0A9DCBD41FBD4UL,0x76F988DA831153B5UL,
                0x983E5152EE66DFABUL,0xA831C66D2DB43210UL,0xB00327C898FB213FUL,0xBF597FC7BEEF0EE4UL,0xC6E00BF33DA88FC2UL,0xD5A79147930AA725UL,0x06CA6351E003826FUL,0x142929670A0E6E70UL,
                0x27B70A8546D22FFCUL,0x2E1B21385C26C926UL,0x4D2C6DFC5AC42AEDUL,0x53380D139D95B3DFUL,0x650A73548BAF63DEUL,0x766A0ABB3C77B2A8UL,0x81C2C92E47EDAEE6UL,0x92722C851482353BUL,
                0xA2BFE8A14CF10364UL,0xA81A664BBC423001UL,0xC24B8B70D0F89791UL,0xC76C51A30654BE30UL,0xD192E819D6EF5218UL,0xD69906245565A910UL,0xF40E35855771202AUL,0x106AA07032BBD1B8UL,
                0x19A4C116B8D2D0C8UL,0x1E376C085141AB53UL,0x2748774CDF8EEB99UL,0x34B0BCB5E19B48A8UL,0x391C0CB3C5C95A63UL,0x4ED8AA4AE3418ACBUL,0x5B9CCA4F7763E373UL,0x682E6FF3D6B2B8A3UL,
                0x748F82EE5DEFB2FCUL,0x78A5636F43172F60UL,0x84C87814A1F0AB72UL,0x8CC702081A6439ECUL,0x90BEFFFA23631E28UL,0xA4506CEBDE82BDE9UL,0xBEF9A3F7B2C67915UL,0xC67178F2E372532BUL,
                0xCA273ECEEA26619CUL,0xD186B8C721C0C207UL,0xEADA7DD6CDE0EB1EUL,0xF57D4F7FEE6ED178UL,0x06F067AA72176FBAUL,0x0A637DC5A2C898A6UL,0x113F9804BEF90DAEUL,0x1B710B35131C471BUL,
                0x28DB77F523047D84UL,0x32CAAB7B40C72493UL,0x3C9EBE0A15C9BEBCUL,0x431D67C49C100D4CUL,0x4CC5D4BECB3E42B6UL,0x597F299CFC657E2AUL,0x5FCB6FAB3AD6FAECUL,0x6C44198C4A475817UL
            };

        /// <summary>
        /// Size of the hash value in bits.
        /// </summary>
        private int m_hashSize;

        /// <summary>
        /// SHA-512 mode.
        /// </summary>
        private bool m_is512;

        /// <summary>
        /// State (hash) variables.
        /// </summary>
        private ulong H_0, H_1, H_2, H_3, H_4, H_5, H_6, H_7;

        /// <summary>
        /// Internal array for storing 'message schedule' words.
        /// </summary>
        private ulong[] m_w;
        #endregion
    }
}
