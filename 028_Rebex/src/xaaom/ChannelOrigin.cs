/*
 * Four int-backed origin values, with None as the zero default.
 */
namespace xaaom {
	internal enum ChannelOrigin:int {
		None = 0,
		Listener = 1,
		Primary = 2,
		Secondary = 3
	}
}
