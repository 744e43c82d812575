/*
 * NotReady 0, Ready 1 and Done 2, with NotReady as the default.
 */
namespace ojdnq;

internal enum ReadinessState
{
	NotReady = 0,
	Ready,
	Done
}
