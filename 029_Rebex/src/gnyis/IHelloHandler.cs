/*
 * Message handler that exposes settings, credentials, key exchange, a resumption flag, session
 * bytes and a jsfom list.
 */
using Rebex.Net;

using System.Collections.Generic;

namespace gnyis;

interface IHelloHandler : IMessageHandler
{
	iunjt Settings { get; }
	cnpno Credentials { get; }
	swxqt KeyExchange { get; }
	bool IsResumption { get; }
	vesos<byte> SessionData { get; }
	List<jsfom> Items { get; }
}
