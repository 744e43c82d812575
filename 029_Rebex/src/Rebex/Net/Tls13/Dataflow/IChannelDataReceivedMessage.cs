#if XPLAT_TLS

using System.Collections.Generic;
using Rebex.Net.DataFlow;
using Rebex.Utils;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.DataFlow;

namespace Rebex.Net.Tls13.DataFlow
{
    internal interface IChannelDataReceivedMessage : IChannelMessage
    {
        DataRequest		Request { get; }
        ContentType	    ContentType { get; }
        ReceiveDataRequest ReceiveDataRequest { get; }
        bool IsFragment { get; }
        ArrayView<byte> Data { get; }
		List<HandshakeTransitionResult> HandshakeTransitionResults { get; }
	}
}
#endif
