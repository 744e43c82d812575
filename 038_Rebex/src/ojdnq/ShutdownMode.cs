/*
 * None is zero and the default; Graceful is 1 and Immediate is 2.
 */
namespace ojdnq;

internal enum ShutdownMode
{
	None = 0,
	Graceful,
	Immediate
}
