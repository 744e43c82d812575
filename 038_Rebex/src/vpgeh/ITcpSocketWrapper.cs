/*
 * Adds a readiness flag to the ugxev contract.
 */
namespace vpgeh
{
	internal interface ITcpSocketWrapper : ugxev
	{
		bool IsReady { get; }
	}
}
