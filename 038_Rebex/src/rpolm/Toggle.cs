/*
 * Three-state byte setting; Default (0) is distinct from an explicit On or Off.
 */
namespace rpolm
{
	internal enum Toggle : byte
	{
		Default = 0,
		On = 1,
		Off = 2,
	}
}
