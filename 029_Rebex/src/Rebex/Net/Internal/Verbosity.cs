/*
 * Four verbosity levels, from Off (0) to High (3).
 */
namespace Rebex.Net.Internal
{
	public enum Verbosity : int
	{
		Off = 0,
		Low = 1,
		Medium = 2,
		High = 3,
	}
}
