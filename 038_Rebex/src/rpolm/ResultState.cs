/*
 * Outcome marker; None (0) is the default value, distinct from Success and Failure.
 */
namespace rpolm
{
	internal enum ResultState : int
	{
		None = 0,
		Success = 1,
		Failure = 2,
	}
}
