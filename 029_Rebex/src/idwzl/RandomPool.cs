using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;


namespace idwzl
{
    /// <summary>
    /// Cyclic pool in which CSPRNG operates.
    /// </summary>
    /// <remarks>Replaces <see cref="RandomNumberGenerator"/> when used frequently and by relatively big chunks</remarks>
    internal class RandomPool : IDisposable
    {
        /// <summary>
        /// One generator call fills 4096 bytes, which then serve many smaller requests.
        /// </summary>
        private const int PoolSize = 4096;

        private RandomNumberGenerator generator;
        private byte[] pool;
        private int available;

        private RandomPool()
        {
            this.generator = CryptoHelper.CreateRandomNumberGenerator();
            this.pool = new byte[PoolSize];
        }

        /// <summary>
        /// Creates new random bytes generator.
        /// </summary>        
        /// <exception cref="CryptographicException">An internal error has occurred.</exception>
        public static RandomPool Create()
        {
            return new RandomPool();
        }

        /// <summary>
        /// Clean all resources used.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Fills the elements of a specified array of bytes with random numbers.
        /// </summary>
        /// <param name="data">The array to be filled with random numbers.</param>
        /// <param name="offset">The position from which to get random bytes.</param>
        /// <param name="length">The number of bytes to get.</param>
        /// <exception cref="CryptographicException">An internal error has occurred.</exception>
        public void GetBytes(byte[] data, int offset, int length)
        {
            // A zero or negative length copies nothing and leaves the pool untouched.
            while (length > 0)
            {
                // Refills only when fully consumed, so each pool byte is handed out once.
                if (this.available == 0)
                {
                    this.generator.GetBytes(this.pool);

                    this.available = PoolSize;
                }

                int e = length;
                if (e > this.available) { e = this.available; }

                // Bytes are consumed from the front. With 1000 available, copying starts at index
                // 3096. A request for 5000 from an empty pool takes 4096, refills, then takes 904
                // more, leaving 3192.
                Array.Copy(this.pool, (PoolSize - this.available), data, offset, e);

                length -= e;
                offset += e;
                this.available -= e;
            }
        }
    }
}
