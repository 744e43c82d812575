/*
 * Two-valued internal enum with Off at 0, so an unset field is Off.
 */
namespace Ews
{
	internal enum SwitchState
	{
		Off,
		On
	}
}
