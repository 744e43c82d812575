/*
 * Derives an encryption key, an authentication key and a two-byte password verifier from a
 * password and salt, for stream subclasses built on nlahh.
 */
namespace jpldw
{
	abstract class ZipAesCryptoStreamBase : nlahh
	{
		public ZipAesCryptoStreamBase(System.IO.Stream stream, bool leaveOpen) : base(stream,leaveOpen)
		{
		}
		protected static void DeriveKeys(byte[] password, int keyLength, byte[] salt, out byte[] encryptionKey, out byte[] authenticationKey, out byte[] passwordVerifier)
		{
			// PBKDF2 with HMAC-SHA1 and 1000 iterations; changing either changes every derived
			// value.
			var key = new System.Security.Cryptography.Rfc2898DeriveBytes(password: password, salt: salt, iterations: 1000, hashAlgorithm: System.Security.Cryptography.HashAlgorithmName.SHA1);
			// One output of 2*keyLength+2 bytes is split in order: for keyLength 32, bytes 0–31
			// form the encryption key, 32–63 the authentication key, and 64–65 the verifier.
			var keys = key.GetBytes(keyLength + keyLength + 2);
			encryptionKey = new byte[keyLength];
			System.Array.Copy(sourceArray: keys, sourceIndex: 0, destinationArray: encryptionKey, destinationIndex: 0, length: keyLength);
			authenticationKey = new byte[keyLength];
			System.Array.Copy(sourceArray: keys, sourceIndex: keyLength, destinationArray: authenticationKey, destinationIndex: 0, length: keyLength);
			passwordVerifier = new byte[2];
			System.Array.Copy(sourceArray: keys, sourceIndex: keyLength + keyLength, destinationArray: passwordVerifier, destinationIndex: 0, length: 2);
		}
	}
}
