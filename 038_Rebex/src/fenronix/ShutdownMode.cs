/*
 * Shutdown mode: None at zero, then Graceful and Immediate.
 */
namespace fenronix
{
	internal enum ShutdownMode : int {
		None,
		Graceful,
		Immediate
	}
}
