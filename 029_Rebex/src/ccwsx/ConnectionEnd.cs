/*
 * Connection side; Server is zero, so an unset value reads as Server, not None.
 */
namespace ccwsx
{
	internal enum ConnectionEnd : int { Server = 0, Client = 1, Both = 2, None = 3 }
}
