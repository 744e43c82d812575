/*
 * Socket operation kinds; None is zero, the default for unset fields.
 */
namespace ccwsx
{
	internal enum OperationKind : int { None = 0, Connect = 1, Send = 2, Receive = 3, Accept = 4, Shutdown = 5, Close = 6 }
}
