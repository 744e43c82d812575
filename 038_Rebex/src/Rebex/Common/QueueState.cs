/*
 * Three int-backed states; Open is zero, so default(QueueState) is Open.
 */
namespace Rebex.Common
{
	internal enum QueueState : int
	{
		Open = 0,
		Closing = 1,
		Closed = 2,
	}
}
