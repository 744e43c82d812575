using System.IO;
using System.Security.Cryptography;

namespace kotiy
{
/// <summary>
/// AES encryption helper.
/// </summary>
internal abstract class AesEncryptionStreamBase : gfijm
{
	public AesEncryptionStreamBase(Stream baseStream, bool ownsBaseStream)
		: base(baseStream, ownsBaseStream)
	{
	}

	/// <summary>
	/// Creates keys and other necessary information from the password, salt which are used by the AES encryption algorithm.
	/// </summary>
	protected static void DeriveKeys(byte[] passwordBytes, int keysize, byte[] salt, out byte[] key1, out byte[] key2, out byte[] pwdVerifier)

	{
		// One PBKDF2 output is split in order: key1, key2, then two verifier bytes. For example,
		// keysize 32 yields 66 bytes, with the verifier at offsets 64-65.
		byte[] bytes = Rfc2898DeriveBytes.Pbkdf2(passwordBytes, salt, 1000, HashAlgorithmName.SHA1, keysize + keysize + 2);
		key1 = new byte[keysize];
		global::System.Array.Copy(bytes, 0, key1, 0, keysize);
		key2 = new byte[keysize];
		global::System.Array.Copy(bytes, keysize, key2, 0, keysize);
		// Reordering these slices changes the derived keys.
		pwdVerifier = new byte[2];
		global::System.Array.Copy(bytes, keysize + keysize, pwdVerifier, 0, 2);
	}
}
}
