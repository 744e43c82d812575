/*
 * Int-backed on/off switch, with Off as the zero default.
 */
namespace xaaom {
	internal enum SwitchState : int {
		Off = 0,
		On = 1
	}
}
