/*
 * Three phases numbered from zero: Initializing, Running, then Closed.
 */
namespace xaaom {
	internal enum SessionPhase:int {
		Initializing = 0,
		Running,
		Closed
	}
}
