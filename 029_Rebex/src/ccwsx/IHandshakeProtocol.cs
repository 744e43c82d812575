/*
 * Drives a handshake by reading message types, negotiating versions, sending messages and
 * finishing. Each step returns a sermo or ksaij value, and a Completion value is also exposed.
 */
namespace ccwsx
{
	using System;
	using System.Security.Principal;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;
	using Rebex.Net;

	internal interface IHandshakeProtocol : ltdef, IDisposable
	{
		ksaij Completion { get; }
		sermo<enqxc> ReadMessageType();
		sermo<fkoqn<TlsVersion>> NegotiateVersions(avhpb versions);
		ksaij SendMessages(fkoqn<hmvrj> message, cbayb versionAnnounced);
		ksaij Finish();
	}
}
