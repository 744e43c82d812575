/*
 * Shared base for BCrypt-backed algorithms such as RsaBCryptAlgorithm, adding the public sign and
 * verify entry points. Each entry point first checks that the instance is not disposed. It then
 * forwards the hash and parameters unchanged to the inherited DoSignHash or DoVerifyHash.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography.Interfaces;

namespace Rebex.Security.Cryptography.Cng
{
	/// <summary/>
	[SecuritySafeCritical]
	internal abstract class RsaDsaBCryptAlgorithmBase : BCryptAsymmetricAlgorithmBase, ISignVerify, IKeyProvider
	{
		#region constructors/destructors

		/// <summary/>
		/// <param name="algorithmDescriptor"></param>
		protected RsaDsaBCryptAlgorithmBase(BCryptAsymmetricAlgorithmDescriptor algorithmDescriptor)
			: base(algorithmDescriptor)
		{
		}

		#endregion

		#region IRsaDsaNativeMethods members

		/// <exception cref="ObjectDisposedException"><see cref="WcAlgorithmBase.Release"/> is been called.</exception>
		public virtual byte[] SignHash(byte[] hash, SignVerifyParameters signVerifyParameters)
		{
			// The disposed check runs before any work, so a released instance throws
			// ObjectDisposedException rather than calling DoSignHash.
			ThrowIfDisposed();
			return DoSignHash(hash, signVerifyParameters);
		}

		/// <exception cref="ObjectDisposedException"><see cref="WcAlgorithmBase.Release"/> is been called.</exception>
		public virtual bool VerifyHash(byte[] hash, byte[] signature, SignVerifyParameters signVerifyParameters)
		{
			ThrowIfDisposed();
			return DoVerifyHash(hash, signature, signVerifyParameters);
		}

		#endregion

	}
}
