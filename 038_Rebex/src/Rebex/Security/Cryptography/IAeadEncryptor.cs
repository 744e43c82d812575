using System;
using Rebex.Utils;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// The encryptor writes the tag into the authTag view that the caller supplies.
	/// </summary>
	internal interface IAeadEncryptor : IDisposable
	{
		// AEAD interface was unified for the needs of TLS protocol channels,
		// which is why the authTag has to be passed here.

		int Encrypt(ArrayView<byte> inputBuffer, ArrayView<byte> outputBuffer, ArrayView<byte> iv, ArrayView<byte> authTag, ArrayView<byte> aaData);
	}
}
