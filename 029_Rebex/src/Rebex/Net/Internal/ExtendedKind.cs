/*
 * Declares names only for None and Basic; ExtendedKinds supplies further values.
 */
namespace Rebex.Net.Internal
{
	public enum ExtendedKind : int
	{
		None = 0,
		Basic = 1,
	}
}
