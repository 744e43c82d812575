/*
 * Exposes a key as an ECDSA signer and verifier. IsSupported filters requests by padding and hash.
 * SignHash and VerifyHash check for disposal and then hand their arguments to the base class's
 * DoSignHash and DoVerifyHash.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Interfaces;
using System.Security;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Elliptic Curve Digital Signature Algorithm (ECDSA).
	/// </summary>
	[SecuritySafeCritical]
	internal class EcdsaBCryptAlgorithm : BCryptAsymmetricAlgorithmBase, ISignVerify
	{
		public EcdsaBCryptAlgorithm(BCryptAsymmetricAlgorithmDescriptor algorithmDescriptor)
			: base(algorithmDescriptor)
		{
		}

		#region ISignVerify

		/// <summary>
		/// <see cref="ISignVerify.IsSupported"/>
		/// </summary>
		public override bool IsSupported(SignVerifyParameters signVerifyParameters)
		{
			ThrowIfDisposed();
			// Requests pass only with no padding scheme. Every hash except the combined MD5SHA1 is
			// accepted, with no key-size limit, unlike the DSA class.
			return
				signVerifyParameters.PaddingScheme == SignVerifyPaddingScheme.None &&
				signVerifyParameters.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
		}

		/// <summary>
		/// <see cref="ISignVerify.SignHash(byte[],Rebex.Security.Cryptography.Interfaces.SignVerifyParameters)"/>
		/// </summary>
		public virtual byte[] SignHash(
			byte[] hash,
			SignVerifyParameters signVerifyParameters)
		{
			ThrowIfDisposed();

			// SignHash does not call IsSupported itself, so unsupported parameters reach
			// DoSignHash unchanged.
			return DoSignHash(hash, signVerifyParameters);
		}

		/// <summary>
		/// <see cref="ISignVerify.VerifyHash(byte[],byte[],Rebex.Security.Cryptography.Interfaces.SignVerifyParameters)"/>
		/// </summary>
		public virtual bool VerifyHash(
			byte[] hash,
			byte[] signature,
			SignVerifyParameters signVerifyParameters)
		{
			ThrowIfDisposed();

			return DoVerifyHash(hash, signature, signVerifyParameters);
		}

		#endregion
	}
}
