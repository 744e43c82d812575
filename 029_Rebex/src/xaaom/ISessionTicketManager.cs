/*
 * Creates session tickets from a session and secret, optionally with TicketFlags, and parses
 * tickets or identities from bytes.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface ISessionTicketManager : emscx, IDisposable
	{
		strcz CreateTicket(nkkff session, igwch secret);

		strcz CreateTicket(nkkff session, igwch secret, TicketFlags flags);

		dqdmk<strcz> ParseTicket(pwmph<byte> data);

		dqdmk<strcz> ParseIdentity(pwmph<byte> data);
	}
}
