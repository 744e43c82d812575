/*
 * Offers three alternatives, named only by their position.
 */
namespace Rebex
{
	internal enum ThreeWayOption
	{
		First,
		Second,
		Third,
	}
}
