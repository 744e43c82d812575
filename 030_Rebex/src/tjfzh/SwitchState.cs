/*
 * A two-valued switch, and Off is zero, so it is the default value.
 */
namespace tjfzh
{
	internal enum SwitchState
	{
		Off,
		On
	}
}
