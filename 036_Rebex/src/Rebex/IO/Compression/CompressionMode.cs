namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies when ZIP archive will be changed on hard disk.
	/// </summary>
	public enum CompressionMode
	{
		/// <summary>
		/// The progressive ZIP archive.
		/// </summary>
		Progressive,

		/// <summary>
		/// The prewritten ZIP archive.
		/// </summary>
		Prewritten,

		/// <summary>
		/// Changes are saved in memory or in temporary folder.
		/// </summary>
		Memory
	}
}
