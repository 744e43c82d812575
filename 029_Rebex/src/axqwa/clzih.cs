/*
 * Wraps a byte buffer and, when disposed, returns its array to the default pool unless the
 * buffer's fezlr flag is set. touiu rebinds the wrapper to another buffer and returns the same
 * instance, so calls can be chained.
 */
using System.Diagnostics.CodeAnalysis;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace axqwa
{
    internal class clzih : ahifc
    {
        public clzih()
        {
        }
        
        public clzih(byte[] array)
            : base(array)
        {
        }

        public clzih(byte[] array, int length)
            : base(array, length)
        {
        }

        public clzih(cvgth<byte> buffer)
            : base(buffer)
        {
        }

        public clzih touiu(cvgth<byte> buffer)
        {
            njcdl(buffer);
            return this;
        }

        public override void Dispose()
        {
            cvgth<byte> buffer;

            buffer = qmwil();
            // When fezlr is set, the array is not handed back to the pool.
            if (buffer.fezlr)
                return;

            gxzmz.pevck.ogsew(buffer.jipoq);
        }
    }
}
