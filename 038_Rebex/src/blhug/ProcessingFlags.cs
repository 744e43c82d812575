/*
 * A flags enum where Buffered is 3 and Chunked is 5, so each includes the Enabled bit 1.
 */
namespace blhug {
	[System.Flags]
	internal enum ProcessingFlags {
		None = 0,
		Enabled = 1 << 0,
		Buffered = 1 << 1 | Enabled,
		Chunked = 1 << 2 | Enabled,
	}
}
