/*
 * Converts ML-KEM public keys to and from CNG key blobs. Export wraps the key's exported bytes
 * with a fixed magic and the specific algorithm name from the ComplexName. Import unwraps them
 * with the same two values. Private key import and export throw NotSupportedException.
 */
using System;

namespace tzguv;

/// <summary>
/// Provides native Cng ML-KEM public key blob conversion.
/// </summary>
internal class MLKemNative : NativeKeyAlgorithm, IPrivateKeyFormatter, IPublicKeyFormatter
{
	private const int PublicKeyMagic = 0x504B4C4D;

	private readonly string _algorithmName;
	private readonly string _specificAlgorithm;

	public MLKemNative(ComplexName complexName)
	{
		if (complexName == null)
			throw new ArgumentNullException(nameof(complexName));

		_algorithmName = complexName.AlgorithmName;
		_specificAlgorithm = complexName.Algorithm.SpecificAlgorithm;
	}

	public byte[] ExportPrivateKey(PrivateKeyInfo privateKeyInfo)
	{
		throw new NotSupportedException();
	}

	public PrivateKeyInfo ImportPrivateKey(byte[] blob)
	{
		throw new NotSupportedException();
	}

	public byte[] Export(PublicKeyInfo key)
	{
		byte[] keyMaterial = key.Export();

		return CngKeyBlob.Export(PublicKeyMagic, _specificAlgorithm, keyMaterial);
	}

	public PublicKeyInfo Import(byte[] blob)
	{
		byte[] key = CngKeyBlob.Import(PublicKeyMagic, _specificAlgorithm, blob);

		// The returned key carries the mapped general algorithm name, not the specific one used
		// inside the blob.
		return new PublicKeyInfo(KeyAlgorithms.MapName(_algorithmName), key);
	}
}
