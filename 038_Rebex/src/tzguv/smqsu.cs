using System;


namespace tzguv
{
    /// <summary>
    /// SHA-224 or SHA-256 implementation.
    /// </summary>
    internal class smqsu : gwezt
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="smqsu"/> class.
        /// </summary>
        public smqsu(bool is256, bool useFips)
            : base(useFips)
        {
            // This flag selects both the initial values and the digest length, so it must be set
            // before wnird runs.
            m_is256 = is256;
            m_hashSize = is256 ? 256 : 224;

            // The message schedule has 64 words, one for each compression round.
            m_w = new UInt32[64];

            // initialize the state
            this.wnird();
        }

        #region Convert

        /// <summary>
        /// Converts a 'word' (32bit unsigned integer) stored in the byte array into an integer.
        /// </summary>
        /// <param name="block">Block to convert.</param>
        /// <param name="offset">Position starting index in the block.</param>
        /// <returns>Converted value.</returns>
        private uint ReadWord(byte[] block, ref int offset)
        {
            // Each byte is shifted into place, most significant first, and the offset moves
            // forward by 4.
            return (uint)((block[offset++] << 24) | (block[offset++] << 16) | (block[offset++] << 8) | block[offset++]);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Initializes the inner implementation state.
        /// </summary>
        public override void wnird()
        {
            // The base reset must run first so the counters and buffer are cleared along with the
            // state.
            base.wnird(); // NOTE: always call this first

            Array.Clear(m_w, 0, m_w.Length);

            // SHA-224 and SHA-256 share the same compression function and differ only in these
            // starting values and in how much of the state is output.
            if (m_is256)
            {
                // according to SHA-256 spec
                this.H_0 = 0x6A09E667u;
                this.H_1 = 0xBB67AE85u;
                this.H_2 = 0x3C6EF372u;
                this.H_3 = 0xA54FF53Au;
                this.H_4 = 0x510E527Fu;
                this.H_5 = 0x9B05688Cu;
                this.H_6 = 0x1F83D9ABu;
                this.H_7 = 0x5BE0CD19u;
            }
            else
            {
                // according to SHA-224 spec
                this.H_0 = 0xC1059ED8u;
                this.H_1 = 0x367CD507u;
                this.H_2 = 0x3070DD17u;
                this.H_3 = 0xF70E5939u;
                this.H_4 = 0xFFC00B31u;
                this.H_5 = 0x68581511u;
                this.H_6 = 0x64F98FA7u;
                this.H_7 = 0xBEFA4FA4u;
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
            for (int t = 0; t < 16; t++)
            {
                m_w[t] = ReadWord(input, ref inputOffset);
            }

            // Each word is built from the words 2, 7, 15 and 16 places back. The shifts and ors
            // are 32-bit rotations, and addition wraps modulo 2^32.
            for (int t = 16; t < 64; t++)
            {
                UInt32 theta1 = m_w[t - 2], theta0 = m_w[t - 15];
                m_w[t] = ((((theta1 >> 17) | (theta1 << 15)) ^ ((theta1 >> 19) | (theta1 << 13)) ^ (theta1 >> 10)) + m_w[t - 7]
                    + (((theta0 >> 7) | (theta0 << 25)) ^ ((theta0 >> 18) | (theta0 << 14)) ^ (theta0 >> 3)) + m_w[t - 16]);
            }

            UInt32 a = H_0, b = H_1, c = H_2, d = H_3, e = H_4, f = H_5, g = H_6, h = H_7;

            // The loop body is unrolled eight times. The variables rotate roles instead of being
            // shifted, so t advances 8 per pass and 64 rounds need 8 passes. The round count must
            // stay a multiple of 8.
            for (int t = 0; t < 64; t++)
            {
                // (e & (f ^ g)) ^ g is the choose function, and (a & (b | c)) | (b & c) on the
                // next line is the majority function.
                UInt32 T1 = h + (((e >> 6) | (e << 26)) ^ ((e >> 11) | (e << 21)) ^ ((e >> 25) | (e << 7))) + ((e & (f ^ g)) ^ g) + g_roundConstants[t] + m_w[t];
                UInt32 T2 = (((a >> 2) | (a << 30)) ^ ((a >> 13) | (a << 19)) ^ ((a >> 22) | (a << 10))) + ((a & (b | c)) | (b & c));
                h = T1 + T2;
                d = T1 + d;

                t++;
                T1 = g + (((d >> 6) | (d << 26)) ^ ((d >> 11) | (d << 21)) ^ ((d >> 25) | (d << 7))) + ((d & (e ^ f)) ^ f) + g_roundConstants[t] + m_w[t];
                T2 = (((h >> 2) | (h << 30)) ^ ((h >> 13) | (h << 19)) ^ ((h >> 22) | (h << 10))) + ((h & (a | b)) | (a & b));
                g = T1 + T2;
                c = T1 + c;

                t++;
                T1 = f + (((c >> 6) | (c << 26)) ^ ((c >> 11) | (c << 21)) ^ ((c >> 25) | (c << 7))) + ((c & (d ^ e)) ^ e) + g_roundConstants[t] + m_w[t];
                T2 = (((g >> 2) | (g << 30)) ^ ((g >> 13) | (g << 19)) ^ ((g >> 22) | (g << 10))) + ((g & (h | a)) | (h & a));
                f = T1 + T2;
                b = T1 + b;

                t++;
                T1 = e + (((b >> 6) | (b << 26)) ^ ((b >> 11) | (b << 21)) ^ ((b >> 25) | (b << 7))) + ((b & (c ^ d)) ^ d) + g_roundConstants[t] + m_w[t];
                T2 = (((f >> 2) | (f << 30)) ^ ((f >> 13) | (f << 19)) ^ ((f >> 22) | (f << 10))) + ((f & (g | h)) | (g & h));
                e = T1 + T2;
                a = T1 + a;

                t++;
                T1 = d + (((a >> 6) | (a << 26)) ^ ((a >> 11) | (a << 21)) ^ ((a >> 25) | (a << 7))) + ((a & (b ^ c)) ^ c) + g_roundConstants[t] + m_w[t];
                T2 = (((e >> 2) | (e << 30)) ^ ((e >> 13) | (e << 19)) ^ ((e >> 22) | (e << 10))) + ((e & (f | g)) | (f & g));
                d = T1 + T2;
                h = T1 + h;

                t++;
                T1 = c + (((h >> 6) | (h << 26)) ^ ((h >> 11) | (h << 21)) ^ ((h >> 25) | (h << 7))) + ((h & (a ^ b)) ^ b) + g_roundConstants[t] + m_w[t];
                T2 = (((d >> 2) | (d << 30)) ^ ((d >> 13) | (d << 19)) ^ ((d >> 22) | (d << 10))) + ((d & (e | f)) | (e & f));
                c = T1 + T2;
                g = T1 + g;

                t++;
                T1 = b + (((g >> 6) | (g << 26)) ^ ((g >> 11) | (g << 21)) ^ ((g >> 25) | (g << 7))) + ((g & (h ^ a)) ^ a) + g_roundConstants[t] + m_w[t];
                T2 = (((c >> 2) | (c << 30)) ^ ((c >> 13) | (c << 19)) ^ ((c >> 22) | (c << 10))) + ((c & (d | e)) | (d & e));
                b = T1 + T2;
                f = T1 + f;

                t++;
                T1 = a + (((f >> 6) | (f << 26)) ^ ((f >> 11) | (f << 21)) ^ ((f >> 25) | (f << 7))) + ((f & (g ^ h)) ^ h) + g_roundConstants[t] + m_w[t];
                T2 = (((b >> 2) | (b << 30)) ^ ((b >> 13) | (b << 19)) ^ ((b >> 22) | (b << 10))) + ((b & (c | d)) | (c & d));
                a = T1 + T2;
                e = T1 + e;
            }

            // The working variables are added back into the chained state, wrapping modulo 2^32.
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
            this.WriteUInt32(digest, 0, H_0);
            this.WriteUInt32(digest, 4, H_1);
            this.WriteUInt32(digest, 8, H_2);
            this.WriteUInt32(digest, 12, H_3);
            this.WriteUInt32(digest, 16, H_4);
            this.WriteUInt32(digest, 20, H_5);
            this.WriteUInt32(digest, 24, H_6);
            // SHA-224 truncates the output to seven words, 28 bytes, and leaves out H_7.
            if (m_is256)
            {
                this.WriteUInt32(digest, 28, H_7);
            }

            return digest;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the size of the transformation block (in bytes); 64 by default.
        /// </summary>
        /// <remarks>
        /// SHA-224 and SHA-256 use a 512-bit block.
        /// </remarks>
        protected override int BlockSize { get { return 64; } }

        /// <summary>
        /// Gets the size of the message bit counter (in bytes); 8 (64 bits) by default.
        /// </summary>
        protected override int CounterSize { get { return 8; } }

        /// <summary>
        /// Gets the size of the hash value in bits.
        /// </summary>
        /// <remarks>
        /// Either 224 bits or 256 bits in size.
        /// </remarks>
        public override int HashSize { get { return m_hashSize; } }

        #endregion
        #region Fields

        /// <summary>
        /// Compression function constants.
        /// </summary>
        /// <remarks>
        /// The constants represent the first 32 bits of the fractional parts of the cube roots
        /// of the first 64 prime numbers.
        /// </remarks>
        private static uint[] g_roundConstants = new uint[] {
            0x428A2F98,0x71374491,0xB5C0FBCF,0xE9B5DBA5,0x3956C25B,0x59F111F1,0x923F82A4,0xAB1C5ED5,0xD807AA98,0x12835B01,
            0x243185BE,0x550C7DC3,0x72BE5D74,0x80DEB1FE,0x9BDC06A7,0xC19BF174,0xE49B69C1,0xEFBE4786,0x0FC19DC6,0x240CA1CC,
            0x2DE92C6F,0x4A7484AA,0x5CB0A9DC,0x76F988DA,0x983E5152,0xA831C66D,0xB00327C8,0xBF597FC7,0xC6E00BF3,0xD5A79147,
            0x06CA6351,0x14292967,0x27B70A85,0x2E1B2138,0x4D2C6DFC,0x53380D13,0x650A7354,0x766A0ABB,0x81C2C92E,0x92722C85,
            0xA2BFE8A1,0xA81A664B,0xC24B8B70,0xC76C51A3,0xD192E819,0xD6990624,0xF40E3585,0x106AA070,0x19A4C116,0x1E376C08,
            0x2748774C,0x34B0BCB5,0x391C0CB3,0x4ED8AA4A,0x5B9CCA4F,0x682E6FF3,0x748F82EE,0x78A5636F,0x84C87814,0x8CC70208,
            0x90BEFFFA,0xA4506CEB,0xBEF9A3F7,0xC67178F2 };

        /// <summary>
        /// SHA-256 mode
        /// </summary>
        private bool m_is256;

        /// <summary>
        /// Size of the hash value in bits.
        /// </summary>
        private int m_hashSize;

        /// <summary>
        /// State (hash) variables.
        /// </summary>
        private UInt32 H_0, H_1, H_2, H_3, H_4, H_5, H_6, H_7;

        /// <summary>
        /// Internal array for storing 'message schedule' words.
        /// </summary>
        private UInt32[] m_w;

        #endregion
    }
}
