/*
 * Extends the receiving channel with attaching to an hmvrj, datagram or stream connection, sending
 * muuaj buffers, reading a version and acknowledging.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace ccwsx
{
	internal interface IRecordLayer : ikuon, wvfrz, IReceivingChannel, krphz, vwtfc, IDisposable, ltdef
	{
		ksaij Attach(hmvrj connection);
		ksaij AttachDatagram(IDatagramConnection connection);
		ksaij AttachStream(gxoyq connection);
		sermo<int> Send(muuaj buffers, lntdj<ydxlt> bufA, lntdj<ydxlt> bufB);
		/// <summary>
		/// SendCore takes Send's parameters plus an async flag.
		/// </summary>
		sermo<int> SendCore(muuaj buffers, lntdj<ydxlt> bufA, lntdj<ydxlt> bufB, bool async);
		sermo<cbayb> ReadVersion();
		ksaij Acknowledge(lntdj<ydxlt> ack);
	}
}
