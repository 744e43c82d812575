/*
 * Base for password-protected ophoh streams that derives encryption, authentication and verifier
 * bytes from a password and salt.
 */
namespace tvlvc
{
    internal abstract class PasswordProtectedStream : ophoh
    {
        public PasswordProtectedStream(System.IO.Stream stream, bool leaveOpen) : base(stream, leaveOpen)
        {
        }
        protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] authenticationKey, out byte[] passwordVerifier)
        {
            Rebex.Security.Cryptography.Rfc2898DeriveBytes deriveBytes = new Rebex.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 1000);
            // Successive GetBytes calls continue one PBKDF2 output, so with keyLength 16 the keys
            // take bytes 0-15, then 16-31, then 32-33; reordering the calls changes every key.
            encryptionKey = deriveBytes.GetBytes(keyLength);
            authenticationKey = deriveBytes.GetBytes(keyLength);
            passwordVerifier = deriveBytes.GetBytes(2);
        }
    }
}
