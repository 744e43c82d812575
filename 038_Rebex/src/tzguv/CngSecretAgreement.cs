/*
 * Derives keys from a Windows CNG secret agreement between a held private key and a peer public
 * key. DeriveKey dispatches on the KDF name, and each branch calls GetSecret to run
 * BCryptSecretAgreement afresh. Each branch then builds an array of BCrypt KDF parameters, sized
 * exactly from which optional KdfInfo fields are set. The shared static DeriveKey calls
 * BCryptDeriveKey twice: once to learn the output length and once to fill it. Dispose releases the
 * public key handle only.
 */
using System;
using System.Security.Cryptography;

namespace tzguv;

/// <summary>
/// Provides a secret agreement and key derivation on the Microsoft® Windows® platform.
/// </summary>
internal class CngSecretAgreement : SecretAgreement
{
	private readonly BCrypt.SafeKeyHandle _publicKey;
	private readonly BCrypt.SafeKeyHandle _privateKey;
	/// <summary>
	/// Receives the agreement handle on each GetSecret call. Every derive method wraps the returned
	/// handle in a using block, so it lives for one derivation only.
	/// </summary>
	private BCrypt.SafeSecretHandle _hSecret;

	public CngSecretAgreement(BCrypt.SafeKeyHandle privateKey, BCrypt.SafeKeyHandle publicKey)
	{
		_privateKey = privateKey;
		_publicKey = publicKey;
	}

	private void CommonDispose()
	{
		_publicKey.Dispose();
	}

	/// <summary>
	/// Releases all the resources used by this <see cref="CngSecretAgreement"/>.
	/// </summary>
	/// <param name="disposing">If true, the module should release both managed and unmanaged resources; if false, the module should release only unmanaged resources.</param>
	internal override void Dispose(bool disposing)
	{
		// Managed handles are released only on explicit disposal; the finalizer path goes straight
		// to the base class.
		if (disposing)
		{
			CommonDispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Derives a key from the agreed secret using the specified key derivation function.
	/// </summary>
	public override byte[] DeriveKey(KdfInfo kdfInfo)
	{
		// Names are matched case-sensitively against the CNG KDF identifiers. Any other value,
		// null included, reaches the default branch and throws.
		switch (kdfInfo.Name)
		{
			case "HASH":
				return DeriveKeyHash(kdfInfo);
			case "HMAC":
				return DeriveKeyHmac(kdfInfo);
			case "TLS_PRF":
				return DeriveKeyTlsPrf(kdfInfo);
			case "TRUNCATE":
				return DeriveKeyTruncate();
			default:
				throw new CryptographicException("Unsupported key derivation function.");
		}
	}

	private byte[] DeriveKeyTruncate()
	{
		using BCrypt.SafeSecretHandle hSecret = GetSecret();
		// TRUNCATE reads no KdfInfo fields, so the empty list makes DeriveKey pass the shared
		// empty buffer descriptor.
		return DeriveKey(Memory<BcryptParam>.Empty, hSecret, "TRUNCATE");
	}

	private byte[] DeriveKeyHmac(KdfInfo kdfInfo)
	{
		using BCrypt.SafeSecretHandle hSecret = GetSecret();

		// An empty key counts as absent, the same rule the prepend and append helpers apply to
		// their arrays.
		bool hasKey = kdfInfo.HmacKey != null && kdfInfo.HmacKey.Length > 0;
		// Each optional input adds at most one parameter. For example, a hash plus an HMAC key
		// with no prepend or append gives 1 + 0 + 0 + 1 = 2 entries.
		int paramCount = GetHashParamCount(kdfInfo) + GetPrependParamCount(kdfInfo) + GetAppendParamCount(kdfInfo) + GetParamCount(hasKey);

		// With nothing set at all, the call falls back to the HASH KDF instead of HMAC with an
		// empty list.
		if (paramCount == 0)
		{
			return DeriveKey(Memory<BcryptParam>.Empty, hSecret, "HASH");
		}

		Memory<BcryptParam> parameters = new BcryptParam[paramCount];
		SpanWriter<BcryptParam, SpanStorage<BcryptParam>> span = SpanWriter.Create<BcryptParam>(parameters.Span);
		// Parameters go in as hash, prepend, append, then key. The array was sized from the same
		// tests, so every slot is filled.
		AddHashParams(kdfInfo, ref span);
		AddPrependParams(kdfInfo, ref span);
		AddAppendParams(kdfInfo, ref span);

		if (hasKey)
		{
			BcryptParam param = new BcryptParam(BCrypt.KdfParameter.HmacKey, kdfInfo.HmacKey);
			span.Set(param);
		}
		return DeriveKey(parameters, hSecret, "HMAC");
	}

	private byte[] DeriveKeyTlsPrf(KdfInfo kdfInfo)
	{
		// TLS_PRF needs both label and seed. Null or empty values are rejected before any secret
		// agreement is computed.
		if (kdfInfo.Label == null || kdfInfo.Label.Length == 0)
			throw new CryptographicException("Label required.");
		if (kdfInfo.Seed == null || kdfInfo.Seed.Length == 0)
			throw new CryptographicException("Seed required.");

		using BCrypt.SafeSecretHandle hSecret = GetSecret();

		// A zero protocol version means no version parameter is sent.
		bool hasProtocolVersion = kdfInfo.ProtocolVersion != 0;

		// Two fixed slots hold label and seed, plus optional hash and version; with both set, 2 +
		// 1 + 1 = 4 entries.
		int paramCount = 2 + GetHashParamCount(kdfInfo) + GetParamCount(hasProtocolVersion);

		Memory<BcryptParam> parameters = new BcryptParam[paramCount];
		SpanWriter<BcryptParam, SpanStorage<BcryptParam>> span = SpanWriter.Create<BcryptParam>(parameters.Span);

		BcryptParam labelParam = new BcryptParam(BCrypt.KdfParameter.TlsPrfLabel, kdfInfo.Label);
		span.Set(labelParam);

		BcryptParam seedParam = new BcryptParam(BCrypt.KdfParameter.TlsPrfSeed, kdfInfo.Seed);
		span.Set(seedParam);

		if (hasProtocolVersion)
		{
			BcryptParam protocolParam = new BcryptParam(BCrypt.KdfParameter.TlsPrfProtocol, kdfInfo.ProtocolVersion);
			span.Set(protocolParam);
		}

		AddHashParams(kdfInfo, ref span);
		return DeriveKey(parameters, hSecret, "TLS_PRF");
	}

	private static int GetParamCount(bool present)
	{
		return present ? 1 : 0;
	}

	private static byte[] DeriveKey(Memory<BcryptParam> parameters, BCrypt.SafeSecretHandle hSecret, string kdfName)
	{
		using BcryptParamBuffer spanParams = parameters.IsEmpty ? null : new BcryptParamBuffer(parameters);

		// An empty parameter list uses the shared EmptyBuffers descriptor, so BCryptDeriveKey
		// always receives a descriptor by reference.
		BCrypt.BCryptBufferDesc pBuffers = spanParams?.GetDesc() ?? BcryptParamBuffer.EmptyBuffers;
		// The first call passes no output buffer, so BCryptDeriveKey only reports the needed
		// length in cbResult.
		uint status = BCrypt.BCryptDeriveKey(hSecret, kdfName, ref pBuffers, null/*pbDerivedKey*/, 0/*cbDerivedKey*/, out uint cbResult, 0/*dwFlags*/);
		VerifyNtStatus(status);

		byte[] keyout = new byte[cbResult];
		// The second call fills an array of exactly that size. Both calls use the same parameters
		// and KDF name, so the reported length applies.
		status = BCrypt.BCryptDeriveKey(hSecret, kdfName, ref pBuffers, keyout, cbResult, out cbResult, 0/*dwFlags*/);
		VerifyNtStatus(status);

		return keyout;
	}

	private byte[] DeriveKeyHash(KdfInfo kdfInfo)
	{
		using BCrypt.SafeSecretHandle hSecret = GetSecret();
		// HASH takes the same optional trio as HMAC minus the key; zero entries sends an empty
		// list.
		int paramCount = GetHashParamCount(kdfInfo) + GetPrependParamCount(kdfInfo) + GetAppendParamCount(kdfInfo);
		if (paramCount == 0)
		{
			return DeriveKey(Memory<BcryptParam>.Empty, hSecret, "HASH");
		}

		Memory<BcryptParam> parameters = new BcryptParam[paramCount];
		SpanWriter<BcryptParam, SpanStorage<BcryptParam>> span = SpanWriter.Create<BcryptParam>(parameters.Span);
		AddHashParams(kdfInfo, ref span);
		AddPrependParams(kdfInfo, ref span);
		AddAppendParams(kdfInfo, ref span);

		return DeriveKey(parameters, hSecret, "HASH");
	}

	private static int GetAppendParamCount(KdfInfo kdfInfo)
	{
		if (kdfInfo.SecretAppend == null || kdfInfo.SecretAppend.Length == 0)
			return 0;

		return 1;
	}

	private static int GetPrependParamCount(KdfInfo kdfInfo)
	{
		if (kdfInfo.SecretPrepend == null || kdfInfo.SecretPrepend.Length == 0)
			return 0;

		return 1;
	}

	private static int GetHashParamCount(KdfInfo kdfInfo)
	{
		// A default hash algorithm value means none, so no hash parameter is counted or added.
		if (kdfInfo.HashAlgorithm == default)
			return 0;

		return 1;
	}

	private static void AddAppendParams(KdfInfo kdfInfo, ref SpanWriter<BcryptParam, SpanStorage<BcryptParam>> parameters)
	{
		if (kdfInfo.SecretAppend == null || kdfInfo.SecretAppend.Length == 0)
			return;

		BcryptParam param = new BcryptParam(BCrypt.KdfParameter.SecretAppend, kdfInfo.SecretAppend);
		parameters.Set(param);
	}

	private static void AddPrependParams(KdfInfo kdfInfo, ref SpanWriter<BcryptParam, SpanStorage<BcryptParam>> parameters)
	{
		if (kdfInfo.SecretPrepend == null || kdfInfo.SecretPrepend.Length == 0)
			return;

		BcryptParam param = new BcryptParam(BCrypt.KdfParameter.SecretPrepend, kdfInfo.SecretPrepend);
		parameters.Set(param);
	}

	private static void AddHashParams(KdfInfo kdfInfo, ref SpanWriter<BcryptParam, SpanStorage<BcryptParam>> parameters)
	{
		if (kdfInfo.HashAlgorithm == default)
			return;

		// The hash algorithm reaches CNG in its string form.
		BcryptParam param = new BcryptParam(BCrypt.KdfParameter.HashAlgorithm, kdfInfo.HashAlgorithm.ToString());
		parameters.Set(param);
	}

	private static void VerifyNtStatus(uint status)
	{
		BCrypt.CheckStatus(status);
	}

	private BCrypt.SafeSecretHandle GetSecret()
	{
		// Runs the key agreement on every call. The handle is stored in _hSecret and also returned
		// for the caller's using block.
		uint status = BCrypt.BCryptSecretAgreement(_privateKey, _publicKey, out _hSecret, 0 /*dwFlags*/);
		VerifyNtStatus(status);

		return _hSecret;
	}
}
