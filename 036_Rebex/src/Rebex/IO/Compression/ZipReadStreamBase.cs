/*
 * Base for zip read streams over an underlying stream, with a helper that splits one PBKDF2 output
 * into AES encryption key, authentication key and verifier.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.IO.Compression
{
    internal abstract class ZipReadStreamBase : ZipStreamBase
    {
        // ctor / public

        public ZipReadStreamBase(Stream stream, bool canSeek)
            : base(stream, canSeek)
        {
        }

        // protected

        protected static void DeriveKeyMaterialAES(byte[] password, int linkLen, byte[] salt, out byte[] encrKey, out byte[] authKey, out byte[] verif)
        {
            // One PBKDF2-HMAC-SHA1 call with 1000 iterations yields every part in order; linkLen
            // 32 gives 66 bytes.
            byte[] km = Rfc2898DeriveBytes.Pbkdf2(password, salt, 1000, HashAlgorithmName.SHA1, linkLen + linkLen + 2);

            encrKey = new byte[linkLen];
            Array.Copy(km, 0, encrKey, 0, linkLen);
            authKey = new byte[linkLen];
            Array.Copy(km, linkLen, authKey, 0, linkLen);
            verif = new byte[2];
            // The last two bytes become the verifier, bytes 64 and 65 when linkLen is 32.
            Array.Copy(km, linkLen + linkLen, verif, 0, 2);
        }
    }
}
