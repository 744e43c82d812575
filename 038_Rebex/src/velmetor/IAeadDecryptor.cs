/*
 * AEAD decryption of one message from nonce, associated data, ciphertext and tag into a plaintext
 * buffer, returning an int.
 */
using System;

namespace velmetor
{
	internal interface IAeadDecryptor : IDisposable
	{
		int Decrypt(cuidc<byte> nonce, cuidc<byte> associatedData, cuidc<byte> ciphertext, cuidc<byte> plaintext, cuidc<byte> tag);
	}
}
