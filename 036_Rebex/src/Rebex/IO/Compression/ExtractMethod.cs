namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies how the extracting of ZIP items will be processed.
	/// </summary>
	public enum ExtractMethod
	{
		/// <summary>
		/// Items are extracted in memory buffer or temporary file before copying to destination.
		/// </summary>
		AllowBuffering,

		/// <summary>
		/// Items are directly extracted into destination stream.
		/// </summary>
		Direct,

		/// <summary>
		/// Items are extracted into destination stream in non-buffered mode.
		/// </summary>
		FailIfSeekRequired
	}
}
