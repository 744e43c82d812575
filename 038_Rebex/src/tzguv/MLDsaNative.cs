/*
 * Converts ML-DSA public keys between raw exported bytes and CNG key blobs. Each blob is tagged
 * with a fixed public-key magic and the specific algorithm name taken from the ComplexName given
 * at construction. Private key formatting is not supported: both private-key methods throw
 * NotSupportedException.
 */
using System;

namespace tzguv;

/// <summary>
/// Provides native Cng ML-DSA public key blob conversion.
/// </summary>
internal class MLDsaNative : NativeKeyAlgorithm, IPrivateKeyFormatter, IPublicKeyFormatter
{
	private const int PublicKeyMagic = 0x4B505344;

	private readonly string _algorithmName;
	private readonly string _specificAlgorithm;

	public MLDsaNative(ComplexName complexName)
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
		// The same magic and specific name must match on import. The result is labelled with the
		// mapped general algorithm name.
		byte[] key = CngKeyBlob.Import(PublicKeyMagic, _specificAlgorithm, blob);

		return new PublicKeyInfo(KeyAlgorithms.MapName(_algorithmName), key);
	}
}
