/*
 * A one-byte on/off switch.
 */
namespace Rebex.Net.Internal
{
	internal enum Toggle : byte
	{
		Off = 0,
		On = 1,
	}
}
