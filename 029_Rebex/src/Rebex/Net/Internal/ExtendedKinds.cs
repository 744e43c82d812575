/*
 * Supplies ExtendedKind values 2 and 42, for which the enum declares no name.
 */
namespace Rebex.Net.Internal
{
	internal static class ExtendedKinds
	{
		public const ExtendedKind Second = (ExtendedKind)2;
		public const ExtendedKind Custom = (ExtendedKind)42;
	}
}
