namespace tjfzh
{
	/// <summary>
	/// Identifiers of supported Key Wrap and Content Encryption Key algorithms.
	/// </summary>
	internal enum KeyWrapAlgorithm
	{
		/// <summary>
		/// None is 0, so a default value selects no key wrap.
		/// </summary>
		None = 0,
		Aes128 = 1,
		Aes192 = 2,
		Aes256 = 3,
	}
}
