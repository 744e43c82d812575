namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Sizes of the structures used by a security package context.
	/// </summary>
	internal struct SecPkgContext_Sizes
	{
		/// <summary>
		/// Maximum token.
		/// </summary>
		public int cbMaxToken;

		/// <summary>
		/// Maximum signature.
		/// </summary>
		public int cbMaxSignature;

		/// <summary>
		/// Block size.
		/// </summary>
		public int cbBlockSize;

		/// <summary>
		/// Security trailer.
		/// </summary>
		public int cbSecurityTrailer;
	}
}
