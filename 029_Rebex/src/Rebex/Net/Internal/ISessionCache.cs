/*
 * Stores session tickets and finds one by its byte id.
 */
using System;

namespace Rebex.Net.Internal
{
	internal interface ISessionCache : IDisposable
	{
		void Store(SessionTicket ticket);
		SessionTicket Find(BufferSpan<byte> id);
	}
}
