/*
 * Writes ClientHello bytes alongside key share, pre-shared key and binder spans, and returns an
 * int; SetTicketInfo passes in the ticket details.
 */
using System;
using Rebex.Net;
using Rebex;

namespace idwzl
{

	internal interface IClientHelloWriter : lrqyh, IDisposable
	{

		int Write(supgy<byte> bytes, supgy<byte> bufferKeyExchange, supgy<byte> preSharedKeyKeyExchange, supgy<byte> psk, supgy<byte> pskBinders);

		void SetTicketInfo(ITicketInfo ticketInfo);
	}
}
