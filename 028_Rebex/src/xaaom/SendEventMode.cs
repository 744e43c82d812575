/*
 * Four int-backed modes, with Never as the zero default.
 */
namespace xaaom {
	internal enum SendEventMode : int {
		Never,
		Always,
		Buffered,
		Indirect
	}
}
