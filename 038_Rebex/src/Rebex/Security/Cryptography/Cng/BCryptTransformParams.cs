using System;

using Rebex.Utils;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Transform parameters for BCryptEncrypt and BCryptDecrypt functions.
	/// </summary>
	internal class BCryptTransformParams
	{
		/// <summary>
		/// Holds everything one BCryptEncrypt or BCryptDecrypt call needs. Key and IV are private
		/// copies, so later changes to the caller's arrays do not affect them.
		/// </summary>
		public BCryptTransformParams(BCryptAlgorithmHandle algorithmHandle, Symmetric.TransformMode transformMode,
			byte[] key, int keySize, byte[] iv, int? blockSize)
		{
			// Only Encrypt and Decrypt are accepted. Any other TransformMode value is rejected
			// here.
			if ((transformMode != Symmetric.TransformMode.Encrypt) && (transformMode != Symmetric.TransformMode.Decrypt))
				throw new ArgumentException("transformMode");

			if (algorithmHandle == null)
				throw new ArgumentNullException("algorithmHandle");

			if (key == null)
				throw new ArgumentNullException("key");

			// KeySize must be positive. It is not checked against key.Length.
			if (keySize <= 0)
				throw new ArgumentOutOfRangeException("keySize");

			AlgorithmHandle = algorithmHandle;
			TransformMode = transformMode;
			// The key is copied so that the caller can clear or reuse its own array.
			Key = ByteArrayHelper.Clone(key);
			KeySize = keySize;
			BlockSize = blockSize;

			// The IV is optional and stays null when none is given.
			if (iv != null)
				IV = ByteArrayHelper.Clone(iv);
			else
				IV = null;
		}

		/// <summary>
		/// Encryption or decryption algorithm handle.
		/// </summary>
		public BCryptAlgorithmHandle AlgorithmHandle { get; private set; }

		/// <summary>
		/// Encrypt or decrypt.
		/// </summary>
		public Symmetric.TransformMode TransformMode { get; private set; }

		/// <summary>
		/// Symmetric key.
		/// </summary>
		public byte[] Key { get; private set; }

		/// <summary>
		/// Symmetric key size in bytes.
		/// </summary>
		public int KeySize { get; private set; }

		/// <summary>
		/// Block size.
		/// </summary>
		public int? BlockSize { get; set; }

		/// <summary>
		/// Initialization vector.
		/// </summary>
		public byte[] IV { get; private set; }
	}
}
