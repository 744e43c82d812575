/*
 * Wraps a framework CompositeMLDsa instance behind the library's asymmetric key interfaces, so
 * signing, verification and key export go straight to it. The constructor derives the name and a
 * bit size from the OID. TryGetCompositeAlgorithm is the static lookup that tells callers whether
 * an OID maps to a composite algorithm this runtime supports. Dispose releases the wrapped
 * instance only when the constructor was told to.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography;

// Adapter over the framework's CompositeMLDsa class.
internal sealed class CompositeMLDsaAsymmetricKeyAlgorithm : IAsymmetricKeyAlgorithm, IPublicKeyInfoProvider, IPrivateKeyInfoProvider, IDisposable
{
	/// <summary>
	/// Contexts longer than this never reach the framework: signing throws, and verification
	/// returns false.
	/// </summary>
	private const int MaxContextLength = 255;

	private readonly string _name;
	private readonly int _keySize;
	private readonly CompositeMLDsa _algorithm;
	private readonly bool _disposeAlgorithm;

	public string Name => _name;
	public int KeySize => _keySize;
	public AsymmetricKeyAlgorithmId KeyAlgorithmId => AsymmetricKeyAlgorithmId.MLDsa;

	public CompositeMLDsaAsymmetricKeyAlgorithm(string oid, CompositeMLDsa algorithm, bool disposeAlgorithm)
	{
		if (oid == null)
			throw new ArgumentNullException(nameof(oid));
		if (algorithm == null)
			throw new ArgumentNullException(nameof(algorithm));

		_name = CryptoConfigHelper.MapOidToName(oid);
		// The helper's size is multiplied by 8, so a value of 32 gives a KeySize of 256.
		_keySize = CryptoConfigHelper.GetKeySizeForOid(oid) * 8;
		_algorithm = algorithm;
		_disposeAlgorithm = disposeAlgorithm;
	}

	public byte[] SignHash(byte[] hash, SignatureOptions options)
	{
		byte[]? context = options.Context;
		if (context is not null && context.Length > MaxContextLength)
			throw new CryptographicException("Context is too long.");

		try
		{
			// The bytes passed in as hash go to SignData unchanged, and a null context is allowed.
			return _algorithm.SignData(hash, context);
		}
		catch (ArgumentException ex)
		{
			// Argument errors from the framework are rethrown as CryptographicException, so
			// callers see one exception type.
			throw new CryptographicException("Unable to sign message.", ex);
		}
	}

	public bool VerifyHash(byte[] hash, byte[] signature, SignatureOptions options)
	{
		byte[]? context = options.Context;
		// An over-long context counts as a failed verification rather than an error.
		if (context is not null && context.Length > MaxContextLength)
			return false;

		try
		{
			return _algorithm.VerifyData(hash, signature, context);
		}
		catch (ArgumentException ex)
		{
			throw new CryptographicException("Unable to verify signature.", ex);
		}
	}

	public PublicKeyInfo? TryGetPublicKeyInfo()
	{
		byte[] publicKey = _algorithm.ExportCompositeMLDsaPublicKey();
		return new PublicKeyInfo(AlgorithmIdentifier.For(_name), publicKey);
	}

	public PrivateKeyInfo? TryGetPrivateKeyInfo(bool publicKeyOnly)
	{
		byte[] privateKey = _algorithm.ExportCompositeMLDsaPrivateKey();
		byte[] publicKey = _algorithm.ExportCompositeMLDsaPublicKey();

		return new PrivateKeyInfo(
			AlgorithmIdentifier.For(_name),
			privateKey,
			publicKey,
			AsymmetricKeyAlgorithmId.MLDsa);
	}

	public CspParameters GetProviderParameters()
	{
		return null!;
	}

	public void Dispose()
	{
		if (_disposeAlgorithm)
			_algorithm.Dispose();
	}

	// Returns the framework's algorithm for the given OID when supported, or null.
	public static CompositeMLDsaAlgorithm? TryGetCompositeAlgorithm(string oid)
	{
		// Runtime support is checked first, so no OID is matched where composite ML-DSA is
		// unavailable.
		if (!CompositeMLDsa.IsSupported)
			return null;

		CompositeMLDsaAlgorithm algorithm;
		switch (oid)
		{
			case "1.3.6.1.5.5.7.6.39":
				algorithm = CompositeMLDsaAlgorithm.MLDsa44WithEd25519;
				break;
			case "1.3.6.1.5.5.7.6.49":
				algorithm = CompositeMLDsaAlgorithm.MLDsa87WithECDsaP384;
				break;
			default:
				return null;
		}

		// A recognized OID still yields null if this runtime cannot run that particular
		// combination.
		if (!CompositeMLDsa.IsAlgorithmSupported(algorithm))
			return null;

		return algorithm;
	}
}
