namespace ghric
{
	/// <summary>
	/// An object with an exportable key, such as a private key or a public key.
	/// </summary>
	internal interface ExportableKey
	{
		/// <summary>
		/// Returns an exportable key.
		/// </summary>
		/// <returns>An exportable key</returns>
		byte[] ExportKey();
	}
}
