namespace ipksn
{
	/// <summary>
	/// Signature algorithm to be used with RSA keys.
	/// </summary>
	internal enum khmlv : byte
	{
		/// <summary>
		/// Do not specify signature algorithm.
		/// </summary>
		olmdm,
		/// <summary>
		/// Use SHA-1.
		/// </summary>
		hjvxu,
		/// <summary>
		/// Use SHA-2.
		/// </summary>
		ggqjo,
		/// <summary>
		/// Optimize by the key type. For RSA, chooses SHA-2.
		/// </summary>
		mzhwx = 0xff
	}
}
