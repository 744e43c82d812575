/*
 * Two states for SCP input: Idle, zero, or Receive.
 */
namespace xaaom {
	internal enum ScpInputMode {
		Idle,
		Receive
	}
}
