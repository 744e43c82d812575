/*
 * Exposes RSA through BCrypt. It reports which sign/verify and encrypt/decrypt parameter sets it
 * accepts, and it checks for disposal before handing encryption calls to the inherited DoEncrypt
 * and DoDecrypt.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Security;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Security.Certificates;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary/>
	[SecuritySafeCritical]
	internal class RsaBCryptAlgorithm : RsaDsaBCryptAlgorithmBase, IEncryptDecrypt
	{
		#region constructors/destructors

		/// <summary/>
		/// <param name="algorithmDescriptor"></param>
		public RsaBCryptAlgorithm(BCryptAsymmetricAlgorithmDescriptor algorithmDescriptor)
			: base(algorithmDescriptor)
		{
		}

		#endregion

		#region IRsaPaddingInfoValidator members

		/// <exception cref="ObjectDisposedException"><see cref="BCryptAlgorithmBase.Release"/> is been called.</exception>
		public override bool IsSupported(SignVerifyParameters signVerifyParameters)
		{
			// Pkcs1 goes straight to the final check. Pss must also use the same hash for the
			// digest and for mask generation. Every other scheme is rejected. Either accepted
			// scheme still fails for MD5SHA1. For example, Pss with differing HashAlgorithm and
			// MaskGenHashAlgorithm returns false before the MD5SHA1 test is reached.
			var paddingScheme = signVerifyParameters.PaddingScheme;
			if (paddingScheme != SignVerifyPaddingScheme.Pkcs1)
			{
				if (paddingScheme != SignVerifyPaddingScheme.Pss)
					return false;
				if (signVerifyParameters.HashAlgorithm != signVerifyParameters.MaskGenHashAlgorithm)
					return false;
			}
			return signVerifyParameters.HashAlgorithm != SignatureHashAlgorithm.MD5SHA1;
		}

		/// <exception cref="ObjectDisposedException"><see cref="BCryptAlgorithmBase.Release"/> is been called.</exception>
		public override bool IsSupported(EncryptDecryptParameters paddingInfo)
		{
			// Only the two hashes are compared; the padding scheme itself is not inspected here.
			return paddingInfo.HashAlgorithm == paddingInfo.MaskGenHashAlgorithm;
		}

		#endregion

		#region IRsaDsaNativeMethods members

		/// <exception cref="ObjectDisposedException"><see cref="WcAlgorithmBase.Release"/> is been called.</exception>
		public virtual byte[] Encrypt(byte[] rgb, EncryptDecryptParameters paddingInfo)
		{
			// The check runs before delegating, so a released instance throws
			// ObjectDisposedException instead of calling DoEncrypt.
			ThrowIfDisposed();
			return DoEncrypt(rgb, paddingInfo);
		}

		/// <exception cref="ObjectDisposedException"><see cref="WcAlgorithmBase.Release"/> is been called.</exception>
		public virtual byte[] Decrypt(byte[] rgb, EncryptDecryptParameters paddingInfo)
		{
			ThrowIfDisposed();
			return DoDecrypt(rgb, paddingInfo);
		}

		#endregion
	}
}
