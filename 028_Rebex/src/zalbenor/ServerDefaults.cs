/*
 * Fixes two bzkxv members as compile-time primary and secondary mode constants.
 */
namespace zalbenor
{
	internal static class ServerDefaults
	{
		public const bzkxv PrimaryMode = bzkxv.febmv;
		public const bzkxv SecondaryMode = bzkxv.xescw;
	}
}
