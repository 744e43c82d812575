using Rebex.Net;

namespace sjqkt;

/// <summary>
/// Exposes the socket, plus a bool query.
/// </summary>
internal interface iqgqi
{
	bool phihy();

	ISocket Socket { get; }
}
