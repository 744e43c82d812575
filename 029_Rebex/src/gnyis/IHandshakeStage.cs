/*
 * Message handler with a ProcessingStatus, an int progress, an awaitable WaitAsync, a Reset, and a
 * pozio result from GetResult.
 */
using System;
using System.Buffers;
using System.Threading.Tasks;

using Rebex.Net;
using Rebex.Net.Tls13;

namespace gnyis;

interface IHandshakeStage : IMessageHandler
{
	ProcessingStatus Status { get; }
	ybbhk<int> Progress { get; }
	Task WaitAsync();
	void Reset();
	pozio GetResult();
}
