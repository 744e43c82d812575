/*
 * Flags with vmqmk = 0 and pvgey = 1, so only pvgey sets a bit.
 */
namespace ipksn
{
	[System.Flags]
	internal enum obwaq
	{
		vmqmk,
		pvgey
	}
}
