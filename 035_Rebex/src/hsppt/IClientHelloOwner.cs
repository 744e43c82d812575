/*
 * Separates the callback from its owner: handler check, logger and event raising.
 */
using piaxo;
using Rebex.Net;

namespace hsppt;

internal interface IClientHelloOwner
{
	bool HasClientHelloHandlers { get; }

	yktuf Logger { get; }

	void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs e);
}
