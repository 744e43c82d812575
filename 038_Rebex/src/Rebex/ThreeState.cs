/*
 * Tri-state value that adds Unknown (2) beside No (0) and Yes (1).
 */
namespace Rebex
{
	internal enum ThreeState
	{
		No = 0,
		Yes = 1,
		Unknown = 2,
	}
}
