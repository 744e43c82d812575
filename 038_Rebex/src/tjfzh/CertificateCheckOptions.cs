using System;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	[Flags]
	internal enum CertificateCheckOptions
	{
		/// <summary>
		/// Specifies that no options were set.
		/// </summary>
		None = 0,

		/// <summary>
		/// Flag values are powers of two, so any combination of checks can be skipped together.
		/// </summary>
		SkipStoreCheck = 1,

		/// <summary>
		/// Specifies that the specified certificate or one of its certification chain will not be validated
		/// against Certificate Revocation Lists (CRL).
		/// </summary>
		SkipCrlCheck = 2,

		/// <summary>
		/// Specifies that the certificate's name should not be validated against the host name.
		/// </summary>
		SkipNameCheck = 4,

		/// <summary>
		/// Bit 8 skips the key usage check; keep new flags on unused bits.
		/// </summary>
		SkipKeyUsageCheck = 8,
	}
}
