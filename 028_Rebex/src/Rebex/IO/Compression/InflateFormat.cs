namespace Rebex.IO.Compression
{
	// Mode for decompression.
	internal enum InflateFormat
	{
		/// <summary>
		/// Numbering starts at 1, so default(InflateFormat) is not a member.
		/// </summary>
		Raw = 1,
		Zlib,
		GZip
	}
}
