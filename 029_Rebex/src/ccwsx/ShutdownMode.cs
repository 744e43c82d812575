/*
 * Shutdown kind; None is zero, the default for unset fields.
 */
namespace ccwsx
{
	using Rebex.Net;

	internal enum ShutdownMode : int { None = 0, Graceful = 1, Abortive = 2 }
}
