#if XPLAT_TLS

using Rebex.Net.DataFlow;
using Rebex.Utils;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.DataFlow
{
    internal interface IChannelDataSendMessage : IChannelMessage
    {
        SendDataRequest Request { get; }
        int BytesSent { get; }
    }
}

#endif
