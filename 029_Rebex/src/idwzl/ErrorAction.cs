/*
 * Names the three ways a caller can respond when an error occurs.
 */
namespace idwzl
{
	internal enum ErrorAction
	{

		Ignore,

		Retry,

		Abort,
	}
}
