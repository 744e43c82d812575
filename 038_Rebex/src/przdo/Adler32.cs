namespace przdo
{
    using System;

    internal abstract class Adler32
    {
        /// <summary>
        /// Largest prime smaller than 65536.
        /// </summary>
        private const int Modulus = 65521;

        /// <summary>
        /// 5552 is the largest n for which 255n(n+1)/2 + (n+1)(65520) fits in 32 bits. Within one
        /// block s1 and s2 therefore never overflow before the modulo.
        /// </summary>
        private const int MaxBlockLength = 5552;

        /// <summary>
        /// Updates an Adler-32 checksum with the bytes taken from the specified
        /// byte array.
        /// </summary>
        /// <param name="checksum">
        /// Checksum value before update.
        /// </param>
        /// <param name="buffer">
        /// The data to add to the checksum.
        /// </param>
        /// <param name="offset">
        /// Where to start reading.
        /// </param>
        /// <param name="count">
        /// Number of bytes to use for the update.
        /// </param>
        /// <returns>
        /// Updated checksum value.
        /// </returns>
        public static uint Update(uint checksum, byte[] buffer, int offset, int count)
        {
            // Zero count returns before any argument check, so a null buffer is accepted in that
            // case.
            if (count == 0)
            {
                return checksum;
            }

            if (buffer == null)
            {
                throw new ArgumentNullException(bg.ck(22345), bg.ck(20800));
            }

            if (offset < 0)
            {
                throw khwxb.sirmd(bg.ck(22307), offset, bg.ck(45814));
            }

            if (count < 0)
            {
                throw khwxb.sirmd(bg.ck(22314), count, bg.ck(22479));
            }

            if ((offset + count) > buffer.Length)
            {
                throw new ArgumentException(bg.ck(45802));
            }

            // The low 16 bits hold s1 and the high 16 bits hold s2. A fresh checksum must start
            // from 1 (s1 = 1, s2 = 0); for example, 0x00010001 gives s1 = 1 and s2 = 1.
            uint s1 = checksum & 0xFFFF;
            uint s2 = checksum >> 16 & 0xFFFF;

            while (count > 0)
            {
                var readCount = count < MaxBlockLength ? count : MaxBlockLength;
                count -= readCount;
                while (readCount-- > 0)
                {
                    s1 += buffer[offset++];
                    s2 += s1;
                }

                s1 %= Modulus;

                s2 %= Modulus;
            }

            // Both sums are below 65521 after the loop, so each fits in its 16-bit half.
            return (s2 << 16) | s1;
        }
    }
}
