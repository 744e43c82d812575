/*
 * Derives AES entry-stream keys from a password by splitting one PBKDF2-SHA1 output into an
 * encryption key, an authentication key and a two-byte verifier.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace ojxzz
{
    internal abstract class AesEntryStreamBase : ilspf
    {
        public AesEntryStreamBase(Stream stream, bool flag)
            : base(stream, flag)
        {
        }

        protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] authenticationKey, out byte[] passwordVerifier)
        {
            // Requests 2*keyLength+2 bytes so that all three parts come from one derivation; for
            // keyLength 32 that is 66 bytes.
            byte[] derived = Rfc2898DeriveBytes.Pbkdf2(password, salt, 1000, HashAlgorithmName.SHA1, keyLength + keyLength + 2);

            encryptionKey = new byte[keyLength];
            Array.Copy(derived, 0, encryptionKey, 0, keyLength);

            authenticationKey = new byte[keyLength];
            Array.Copy(derived, keyLength, authenticationKey, 0, keyLength);

            passwordVerifier = new byte[2];
            // The verifier is the final two bytes, at indices 64 and 65 when keyLength is 32.
            Array.Copy(derived, keyLength + keyLength, passwordVerifier, 0, 2);
        }
    }
}
