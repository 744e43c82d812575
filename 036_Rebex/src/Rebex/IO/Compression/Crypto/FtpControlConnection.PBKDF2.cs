#if NET

using System;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.IO.Compression.Crypto
{
    internal abstract class AesStreamBase : TransformStream
    {
        public AesStreamBase(Stream stream, bool leaveOpen) : base(stream, leaveOpen)
        {
        }

        protected static void DeriveBytes(byte[] password, int keyLength, byte[] salt, out byte[] key, out byte[] ivEncrypt, out byte[] ivDecrypt)
        {
            byte[] bytes = Rfc2898DeriveBytes.Pbkdf2(password, salt, 1000, HashAlgorithmName.SHA1, keyLength + keyLength + 2);
            key = new byte[keyLength];
            Array.Copy(bytes, 0, key, 0, keyLength);

            ivEncrypt = new byte[keyLength];
            Array.Copy(bytes, keyLength, ivEncrypt, 0, keyLength);

            ivDecrypt = new byte[2];
            Array.Copy(bytes, keyLength + keyLength, ivDecrypt, 0, 2);
        }
    }
}

#endif
