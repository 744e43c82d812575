/*
 * Holds the options for creating a signature and turns them, together with the key algorithm and
 * key size, into the concrete format, hash, padding and salt length a signer needs. Callers fill
 * in the public properties. ResolveParameters then validates them against the key algorithm, calls
 * GetEffectiveFormat and, for RSA with PSS padding, CheckPssSaltLength, and packs the outcome into
 * an rbfxp instance. An explicit Algorithm takes precedence over the internal HashAlgorithm
 * fallback. Setting Algorithm clears HashAlgorithmUsed, which ResolveParameters reads as the PSS
 * mgfHash.
 */
namespace uhxpl;

using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

/// <summary>
/// Additional signature parameters.
/// </summary>
public class SignatureCreateParameters {

	HashingAlgorithmId algorithm;
	HashingAlgorithmId hashAlgorithmUsed;

	SignatureFormat format;
	SignaturePaddingScheme padding;

	int? saltLength;
	bool prependKeyAlgorithm;

	HashingAlgorithmId hashAlgorithm;

	/// <summary>
	/// Hash algorithm for the signature.
	/// </summary>
	public HashingAlgorithmId Algorithm {
		get {
			return this.algorithm;
		}
		set {
			this.algorithm = value;
			// Clearing the value here means ResolveParameters derives the PSS effectiveHash from
			// the main hash, unless HashAlgorithmUsed is set again after Algorithm.
			this.HashAlgorithmUsed = HashingAlgorithmId.None;
		}
	}

	/// <summary>
	/// Specifies the hashing algorithm actually used to its primary destination.
	/// </summary>
	internal HashingAlgorithmId HashAlgorithmUsed {
		get {
			return this.hashAlgorithmUsed;
		}
		set {
			this.hashAlgorithmUsed = value;
		}
	}

	/// <summary>
	/// Format of the signature.
	/// </summary>
	public SignatureFormat Format {
		get {
			return this.format;
		}
		set {
			this.format = value;
		}
	}

	/// <summary>
	/// Signature padding scheme.
	/// </summary>
	/// <remarks>
	/// Applies to signatures created with <see cref="AsymmetricKeyAlgorithmId.RSA"/> keys.
	/// </remarks>
	public SignaturePaddingScheme Padding {
		get {
			return this.padding;
		}
		set {
			this.padding = value;
		}
	}

	/// <summary>
	/// Salt length for PSS padding.
	/// </summary>
	/// <remarks>
	/// Applies to signatures created with <see cref="AsymmetricKeyAlgorithmId.RSA"/> keys when <see cref="Padding"/>
	/// is set to <see cref="SignaturePaddingScheme.Pss"/>.
	/// </remarks>
	public int? SaltLength {
		get {
			return this.saltLength;
		}
		set {
			this.saltLength = value;
		}
	}

	/// <summary>
	/// Indicates whether to prepend the key algorithm ID to the signature blob.
	/// </summary>
	public bool PrependKeyAlgorithm {
		get {
			return this.prependKeyAlgorithm;
		}
		set {
			this.prependKeyAlgorithm = value;
		}
	}

	/// <summary>
	/// Hashing algorithm used with <see cref="AsymmetricKeyAlgorithmId.RSA"/> keys when <see cref="Algorithm"/> is not specified.
	/// </summary>
	internal HashingAlgorithmId HashAlgorithm {
		get {
			return this.hashAlgorithm;
		}
		set {
			this.hashAlgorithm = value;
		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="SignatureCreateParameters"/> class.
	/// </summary>
	public SignatureCreateParameters() {
		this.PrependKeyAlgorithm = true;
		// Default fallback hash for RSA keys; ResolveParameters and CheckPssSaltLength read it
		// only while Algorithm is None.
		this.HashAlgorithm = HashingAlgorithmId.SHA1;
	}

	internal static SignatureCreateParameters FromSignatureHashAlgorithm(SignatureHashAlgorithm sigHashAlg, string argName) {
		var o = obyee.xeedw(sigHashAlg);
		// A value with no HashingAlgorithmId equivalent is reported against the caller's argument
		// name instead of failing later at signing time.
		if (o == HashingAlgorithmId.None) throw new ArgumentException(ay.bs(11193), argName);

		var effectiveSignatureHashAlg = o;
		var effectiveFormat = SignatureFormat.Pkcs;

		// Format is fixed to Pkcs, and the Algorithm setter leaves HashAlgorithmUsed at None.
		return new SignatureCreateParameters { Format = effectiveFormat, Algorithm = effectiveSignatureHashAlg };
	}

	internal SignatureFormat GetEffectiveFormat() {
		var p = this.Format;
		switch (p) {
			case SignatureFormat.Plain:
			case SignatureFormat.Ssh:
			case SignatureFormat.Pkcs: return p;
		}
		// Any other enum value, including an undefined cast, ends here, so ResolveParameters fails
		// before choosing a hash.
		throw new InvalidOperationException(ay.bs(125) + p.ToString() + ay.bs(18616));
	}

	internal static void CheckPssSaltLength(SignatureCreateParameters signerParams, AsymmetricKeyAlgorithmId keyAlg, int keySizeBits, Func<string, Exception> getLengthOverflow) {
		switch (keyAlg) {
		case AsymmetricKeyAlgorithmId.RSA:
				var pss = signerParams;
				if (pss == null) break;
				if (signerParams.Padding != SignaturePaddingScheme.Pss) break;
				var hash = signerParams.Algorithm;
				// Mirrors the fallback in ResolveParameters, so the check uses the same hash the
				// signature will.
				var requestedAlg = hash == HashingAlgorithmId.None ? signerParams.HashAlgorithm : hash;
				var maxSaltLength1 = zbljt.dtduu(requestedAlg);
				if (maxSaltLength1 == null) throw new CryptographicException(ay.bs(11193));
				var saltLength = signerParams.SaltLength ?? maxSaltLength1.Value;
				var maxSaltLength2 = maxSaltLength1.Value;
				// The key size is rounded up to whole bytes, then must cover the dtduu value plus
				// the salt plus two. Example: a 2048-bit key gives 256 bytes; if dtduu returns 64
				// and no salt is set, 64+64+2=130 passes, but a 1024-bit key gives 128 bytes, so
				// the same 130 fails.
				if (((keySizeBits + 7) / 8) >= (maxSaltLength2 + saltLength + 2)) return;
				// The caller's factory decides the exception type; ResolveParameters passes one
				// that creates a CryptographicException.
				throw getLengthOverflow(ay.bs(102) + obyee.mogpc(requestedAlg) + ay.bs(25028));
		}
	}


	internal static void ResolveParameters(SignatureCreateParameters signerParams, AsymmetricKeyAlgorithmId keyAlg, int keySizeBits, out SignatureFormat outputFormat, out HashingAlgorithmId outputHash, out rbfxp scsParams) {
		// Starting padding for when signerParams is null: qagck for RSA, yyitw for every other key
		// algorithm.
		var effectivePadding = keyAlg == AsymmetricKeyAlgorithmId.RSA ? qbbzq.qagck : qbbzq.yyitw;
		var hash = HashingAlgorithmId.None;
		var mgfHash = HashingAlgorithmId.None;
		var effectiveXmlHash = SignatureHashAlgorithm.Unsupported;
		var effectiveHash = SignatureHashAlgorithm.Unsupported;
		int? effectiveSaltLength = null;

		outputFormat = default(SignatureFormat);

		if (signerParams != null) {
			outputFormat = signerParams.GetEffectiveFormat();
			hash = signerParams.Algorithm;
			effectiveSaltLength = signerParams.SaltLength;

			// Only an explicitly chosen hash is checked here: DSA accepts only SHA1 and EdDsa only
			// SHA512, while other key algorithms pass any value.
			if (hash != HashingAlgorithmId.None) {
				switch (keyAlg) {
					case AsymmetricKeyAlgorithmId.DSA:
						if (hash != HashingAlgorithmId.SHA1)
							throw new CryptographicException(ay.bs(160));
						break;
					case AsymmetricKeyAlgorithmId.EdDsa:
						if (hash != HashingAlgorithmId.SHA512)
							throw new CryptographicException(ay.bs(253));
						break;
				}
			}

			if (keyAlg == AsymmetricKeyAlgorithmId.RSA) {
				switch (signerParams.Padding) {
				case SignaturePaddingScheme.None:
				case SignaturePaddingScheme.Pkcs1V15:
					effectivePadding = qbbzq.qagck;
					break;
				case SignaturePaddingScheme.Pss:
					SignatureCreateParameters.CheckPssSaltLength(signerParams, AsymmetricKeyAlgorithmId.RSA, keySizeBits, message => new CryptographicException(message));
					effectivePadding = qbbzq.vwssp;
					// HashAlgorithmUsed becomes effectiveHash below when it is not None.
					mgfHash = signerParams.HashAlgorithmUsed;
					break;
				default:
					throw new CryptographicException(ay.bs(202));
				}
			} else {
				// Non-RSA keys must leave Padding at None.
				if (signerParams.Padding != SignaturePaddingScheme.None) throw new CryptographicException(ay.bs(15057));
				effectivePadding = qbbzq.yyitw;
			}
		}

		// With no explicit Algorithm, RSA with parameters uses the HashAlgorithm property (SHA1 by
		// default), and every other case asks obyee.zelda for a hash based on key algorithm and
		// size.
		if (hash == HashingAlgorithmId.None) {
			if (keyAlg == AsymmetricKeyAlgorithmId.RSA && signerParams != null) {
				hash = signerParams.HashAlgorithm;
			} else {
				hash = obyee.zelda(keyAlg, keySizeBits);
			}
		}

		outputHash = hash;
		effectiveXmlHash = obyee.ycxrl(hash);
		if (effectiveXmlHash == SignatureHashAlgorithm.Unsupported) throw new CryptographicException(ay.bs(11193));

		// effectiveHash is resolved only for vwssp padding; for other paddings it stays
		// Unsupported.
		if (effectivePadding == qbbzq.vwssp) {
			if (mgfHash == HashingAlgorithmId.None) {
				effectiveHash = effectiveXmlHash;
			} else {
				effectiveHash = obyee.ycxrl(mgfHash);
				if (effectiveHash == SignatureHashAlgorithm.Unsupported) throw new CryptographicException(ay.bs(11193));
			}
		}

		// Without an explicit SaltLength, vwssp takes dtduu of the hash, or 0 when that is null,
		// and other paddings use 0.
		if (!effectiveSaltLength.HasValue) {
			if (effectivePadding == qbbzq.vwssp) {
				effectiveSaltLength = zbljt.dtduu(hash).GetValueOrDefault();
			} else {
				effectiveSaltLength = 0;
			}
		}

		scsParams = new rbfxp(effectiveXmlHash, effectiveHash, effectivePadding, effectiveSaltLength.Value);
	}
}
