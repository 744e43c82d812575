using System;
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    /// <summary>
    /// Chooses the legacy version written into outgoing record headers.
    /// </summary>
    internal static class SendDataRequestExtensions
    {
        /// <summary>
        /// TLS 1.0 is use in order to avoid handshake failure in the
        /// case of version rollback attack detection. This appears when
        /// a client sends Record with higher version (e.g. TLS 1.2), while
        /// checking host is configured to support also TLS 1.0, this is interpreted as attack.
        /// Please see 5.1 https://tools.ietf.org/html/rfc8446#section-5.
        /// </summary>
        /// <param name="sendDataRequest">Request whose records are sent.</param>
        /// <param name="channelSettings">Current channel settings, used to test role of the current endpoint.</param>
        /// <returns>Protocol version determined from sent information.</returns>
        public static ProtocolVersion SelectProtocolVersionForRecords(
            this SendDataRequest sendDataRequest, Tls13ChannelSettings channelSettings)
        {
            if (sendDataRequest == null)
            {
                throw new ArgumentNullException("sendDataRequest");
            }

            // Only a client's first flight uses TLS 1.0. A server, or any later flight, always
            // uses TLS 1.2. channelSettings is not null-checked and must not be null.
            if (sendDataRequest.SendDataInfo.IsFirstFlight &&
                channelSettings.Role == EndPointRole.Client)
            {
                return ProtocolVersion.Tls10;
            }

            return ProtocolVersion.Tls12;
        }
    }
}
