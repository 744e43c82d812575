/*
 * AEAD encryption of one message into ciphertext and tag buffers, returning an int.
 */
using System;

namespace velmetor
{
	internal interface IAeadEncryptor : IDisposable
	{
		int Encrypt(cuidc<byte> nonce, cuidc<byte> associatedData, cuidc<byte> plaintext, cuidc<byte> ciphertext, cuidc<byte> tag);
	}
}
