/*
 * Pairs a public key with the signature parameters a license must have been signed with, so
 * LicenseReader can try several keys, each with its own scheme. Both values are required, and the
 * default scheme is PKCS#1 padding with SHA-1 hashing.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using SignatureParameters = przdo.SignatureParameters;

namespace Rebex.Licensor
{
	public readonly struct LicenseKey
	{
		private readonly PublicKeyInfo publicKey;

		private readonly SignatureParameters parameters;

		public PublicKeyInfo PublicKey => publicKey;

		public SignatureParameters Parameters => parameters;

		public LicenseKey(PublicKeyInfo publicKey)
			: this(publicKey, GetDefaultParameters())
		{
		}

		public LicenseKey(PublicKeyInfo publicKey, SignatureParameters parameters)
		{
			// A default(LicenseKey) still has both fields null, which is why LicenseReader checks
			// them again.
			this.publicKey = (publicKey ?? throw new ArgumentNullException("publicKey"));
			this.parameters = (parameters ?? throw new ArgumentNullException("parameters"));
		}

		public static SignatureParameters GetDefaultParameters()
		{
			SignatureParameters signatureParameters = new SignatureParameters();
			signatureParameters.PaddingScheme = SignaturePaddingScheme.Pkcs1;
			signatureParameters.HashAlgorithm = HashingAlgorithmId.SHA1;
			return signatureParameters;
		}
	}
}
