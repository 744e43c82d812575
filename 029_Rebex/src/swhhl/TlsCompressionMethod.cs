/*
 * Record compression: none (0) or deflate (1).
 */
namespace swhhl {
internal enum TlsCompressionMethod : byte {
	None = 0,
	Deflate = 1,
}
}
