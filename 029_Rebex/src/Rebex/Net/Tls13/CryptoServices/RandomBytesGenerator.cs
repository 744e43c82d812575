/*
 * Supplies random bytes and unsigned integers to the TLS 1.3 code by drawing bytes from
 * CryptoHelper.GetRandomBytes, and refuses further use once disposed.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;


namespace Rebex.Net.Tls13.CryptoServices
{
    internal class RandomBytesGenerator : IRandomBytesGenerator
    {
        private bool _disposed;

        #region IRandomGenerator Members

        public ArrayView<byte> GenerateRandomBytes(int numberOfBytes)
        {
            ThrowIfDisposed();

            // A zero or negative count throws rather than returning an empty view.
            if (numberOfBytes <= 0)
            {
                throw new ArgumentOutOfRangeException("numberOfBytes");
            }

            return CryptoHelper.GetRandomBytes(numberOfBytes);
        }

        public uint GetRandomUint()
        {
            // Reads four random bytes as a UInt32 in the platform's byte order.
            return BitConverter.ToUInt32(GenerateRandomBytes(4).AsArray(), 0);
        }

        public uint GetRandomUint(uint maxValue)
        {
            // The result lies in 0 to maxValue-1, and a maxValue of 0 makes the unsigned modulo
            // throw DivideByZeroException.
            return GetRandomUint() % maxValue;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            Dispose(true);
            // Setting the flag after Dispose(true) makes later Dispose calls return early and
            // makes GenerateRandomBytes throw.
            _disposed = true;
        }

        #endregion

        protected void Dispose(bool disposing)
        {
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }
    }
}
