using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace przdo {
    /// <summary>
    /// Hashes a buffer in one pass with the algorithm handle it is given. Dispose does nothing, so
    /// the caller still owns that handle.
    /// </summary>
    class ktgvm : IDisposable {
        readonly khxja algorithm;

        public ktgvm(khxja algorithm)  {
            if (algorithm == null) {
                throw new ArgumentNullException(nameof(algorithm));
            }

            this.algorithm = algorithm;
        }

        public void Dispose() { }

        public byte[] gfuxx(byte[] buffer) {
            if (buffer is null)
            {
                throw new ArgumentNullException(nameof(buffer));
            }

            // The hash object size and the digest size are separate properties. This one sizes the
            // native working buffer, not the output.
            int length = vgszy.bgpgj(ubmwx.tirwh, (ubmwx.pneyq)algorithm); // identifies the amount of bytes needed to store a hash object

            // The native buffer must outlive the hash handle that uses it. The hash handle is
            // disposed in the inner finally, before this block frees the buffer.
            using (var objectHandle = new ubmwx.gzpil(Marshal.AllocHGlobal(length))) {
                ubmwx.laaou hashHandle;

                ubmwx.hwjqn(ubmwx.BCryptCreateHash((ubmwx.pneyq)algorithm, out hashHandle, objectHandle, length, null, 0, 0));

               try {
                    ubmwx.hwjqn(ubmwx.BCryptHashData(hashHandle, buffer, buffer.Length, 0));

					// get the length of the hash (not the same as the length of the object)
                    byte[] lengthBufer = new byte[4];
                    int cbResult = 0;
                    ubmwx.hwjqn(ubmwx.BCryptGetProperty(hashHandle, bg.ck(64786), lengthBufer, lengthBufer.Length, ref cbResult, 0));

					// after getting the length finish the hash and return it
                    var hash = BitConverter.ToInt32(lengthBufer, 0);
                    // The output is sized from the reported digest length, because
                    // BCryptFinishHash expects the exact length.
                    var output = new byte[hash];
                    ubmwx.hwjqn(ubmwx.BCryptFinishHash(hashHandle, output, hash, 0));

                    return output;
                }
                finally {
                    hashHandle?.Dispose();
                }
            }
        }
    }
}
