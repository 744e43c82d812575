/*
 * Common contract for ML-KEM keys, implemented by a native-backed class and a managed one: export
 * the encapsulation key, encapsulate to get a ciphertext and shared secret, decapsulate a
 * ciphertext, and release the key.
 */
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal abstract class MLKemBase : IDisposable
	{
		// encapsulation key has the wrong length
		protected const string InvalidEncapsulationKeyLengthMessage = "ML-KEM encapsulation key is not the correct length.";

		// ciphertext has the wrong length
		protected const string InvalidCiphertextLengthMessage = "ML-KEM ciphertext is not the correct length.";

		public abstract byte[] ExportEncapsulationKey();

		public abstract byte[] Decapsulate(byte[] ciphertext);

		public abstract void Encapsulate(out byte[] ciphertext, out byte[] sharedSecret);

		public abstract void Dispose();
	}
}
