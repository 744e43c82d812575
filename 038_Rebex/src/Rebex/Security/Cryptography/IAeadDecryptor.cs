using System;
using Rebex.Utils;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Decryption takes the authentication tag as a separate view instead of reading it from the
	/// end of the input.
	/// </summary>
	internal interface IAeadDecryptor : IDisposable
	{
		// AEAD interface was unified for the needs of TLS protocol channels,
		// which is why the authTag has to be passed here.
		// Some implementations may not require that (like AESGCM in .NET core)
		// but BCrypt API requires that.

		int Decrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData);
	}
}
