/*
 * Writes or serves data encrypted by a zfmmh transform built from a password, framed by avtbd with
 * a 12-byte header and an empty footer. The header is 10 random bytes followed by the two high
 * bytes of check, all run through the same cipher before any data. In write mode the constructor
 * emits the header at once.
 */
using CryptoHelper = Rebex.Security.Cryptography.CryptoHelper;
using OpenMode = Rebex.IO.Compression.Streams.OpenMode;
using System.IO;
using System.Security.Cryptography;

namespace gxmkg
{
    internal class pxhvz : avtbd
    {
        private readonly ICryptoTransform cipher;
        private readonly byte[] header;

        internal pxhvz(Stream inner, OpenMode mode, byte[] password, uint check, bool leaveOpen) : base(inner, mode, leaveOpen)
        {
            byte[] random = CryptoHelper.GetRandomBytes(10);
            cipher = new zfmmh(password);
            header = new byte[12];
            cipher.TransformBlock(random, 0, 10, header, 0);
            // Example: check 0x12345678 puts 0x34 and 0x12 here before they are encrypted in
            // place.
            header[10] = (byte) (check >> 16);
            header[11] = (byte) (check >> 24);
            cipher.TransformBlock(header, 10, 2, header, 10);
            if (base.CanWrite)
            {
                WriteStep(null, 0, 0);
            }
        }

        protected override void Transform(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
        {
            if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
            {
                throw new CryptographicException("Encryption failed.");
            }
        }

        protected override byte[] CreateHeader()
        {
            return header;
        }

        protected override byte[] CreateFooter()
        {
            return new byte[0];
        }

        protected override void xodxv()
        {
            base.xodxv();
            if (cipher != null)
            {
                cipher.Dispose();
            }
        }
    }
}
