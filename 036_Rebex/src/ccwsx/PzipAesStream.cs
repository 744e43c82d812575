/*
 * Abstract lvsiu subclass adding a PBKDF2 helper that turns a password and salt into encryption
 * and authentication keys plus a password verifier.
 */
namespace ccwsx
{
    abstract internal class PzipAesStream
        : lvsiu
    {
        public PzipAesStream(global::System.IO.Stream stream, bool leaveOpen)
            : base(stream, leaveOpen)
        {}

        protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] authenticationKey, out byte[] passwordVerifier)
        {
            global::Rebex.Security.Cryptography.Rfc2898DeriveBytes deriveBytes = new global::Rebex.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 1000);
            // The three outputs are read one after another from a single derivation with 1000
            // iterations, so their order matters; for keyLength 32, bytes 0–31 form the encryption
            // key, 32–63 the authentication key and 64–65 the verifier.
            encryptionKey = ((global::Rebex.Security.Cryptography.DeriveBytes)(deriveBytes)).GetBytes(keyLength);
            authenticationKey = ((global::Rebex.Security.Cryptography.DeriveBytes)(deriveBytes)).GetBytes(keyLength);
            passwordVerifier = ((global::Rebex.Security.Cryptography.DeriveBytes)(deriveBytes)).GetBytes(2);
        }
    }
}
