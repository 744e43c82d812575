namespace Rebex.IO.Compression
{
	/// <summary>
	/// Supported versions of a header structure.
	/// </summary>
	internal enum BHR : ushort
	{
		/// <summary>
		/// Version-needed values; ExtractZip200 and ExtractZip204 are both 0x14, and ExtractZip900
		/// shares 0x2D with CreateZip450.
		/// </summary>
		ShortHeader = 10,

		ExtractZip101 = 0x000B,
		ExtractZip200 = 0x0014,
		ExtractZip204 = 0x0014,
		ExtractZip205 = 0x0015,
		ExtractZip206 = 0x0019,
		ExtractZip212 = 0x001B,
		ExtractZip900 = 0x002D,
		ExtractZip620 = 0x003E,

		CreateZip450 = 0x002D
	}
}
