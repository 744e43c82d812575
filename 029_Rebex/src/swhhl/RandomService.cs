/*
 * Hands out random bytes and unsigned integers from CryptoHelper.GetRandomBytes, guarded by a
 * disposed flag. runow and rgdlw both go through qulew, so they share its disposal check.
 */
using System;

namespace swhhl
{
    internal class RandomService : rebjp, IDisposable
    {
        
        public urpyx<byte> qulew(int numberOfBytes)
        {
            this.CheckDisposed();
            
            // Zero and negative counts throw ArgumentOutOfRangeException.
            if (numberOfBytes <= 0) { throw new ArgumentOutOfRangeException("numberOfBytes"); }

            return Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(numberOfBytes);
        }

        
        public uint runow()
        {
            // Four random bytes are converted with BitConverter, so the byte order follows the
            // platform's endianness.
            return BitConverter.ToUInt32(this.qulew(4).wyhns(), 0);
        }

        
        public uint rgdlw(uint upperBound)
        {
            // The result is the remainder of a random uint, so it lies between 0 and upperBound
            // minus 1; for example, an upperBound of 6 gives 0 to 5. An upperBound of zero makes
            // the % operator throw DivideByZeroException.
            return this.runow() % upperBound;
        }

        
        public void Dispose()
        {
            
            if (this.disposed)
            {
                
                return;
            }
            
            this.Dispose(true);
            
            this.disposed = true;
            
        }

        
        protected void Dispose(bool disposing)
        {
        }
        
        protected virtual void CheckDisposed()
        {
            if (this.disposed)
                tvosq.bdrjh(this.GetType());
        }

        
        private bool disposed;
    }
}
