/*
 * Server-side downgrade detection keeps only the first ClientHello and reads from it whether an
 * older TLS version is required. That version passes through TryMapTls13DraftVersionToTls12. Once
 * a version is known, DoMakeDoDownloadRequiredError builds a Tls13Error wrapping a
 * Tls13DowngradeRequiredException with the ClientHello bytes and the raw bytes of the last
 * received record. It then disposes the ClientHello.
 */
using System.Linq;

using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Messages.Reassembling;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.Compatibility.DataFlow
{
    internal class ServerDowngradeState : DowngradeStateBase
    {
        public ServerDowngradeState()
            : base(EndPointRole.Server)
        {
        }

        public override Optional<ProtocolVersion> RequiredTlsVersion
        {
            get
            {
                // This is None while no ClientHello is stored. Select maps the version only when
                // ShouldDowngradeToOldTlsVersion returned one, and otherwise None stays None.
                return ClientHello.IsSome
                    ? ClientHello
                        .UnsafeGetValue()
                        .ShouldDowngradeToOldTlsVersion()
                        .Select(version => version.TryMapTls13DraftVersionToTls12())
                    : Optional<ProtocolVersion>.None;
            }
        }

        public override void ProcessHandshakeMessage(HandshakeMessageBase handshakeMessage)
        {
            // A Finished message clears the stored ClientHello, and the message itself is then
            // dropped by the type check below.
            if(handshakeMessage.Header.MessageType == HandshakeMessageType.Finished)
                ReleaseMessages();

            // The server decides from the ClientHello alone, so ServerHello is never stored here.
            if(handshakeMessage.Header.MessageType != HandshakeMessageType.ClientHello)
                return;

            if(ClientHello.IsSome)
                return;

            ClientHello = handshakeMessage;
        }

        protected override Tls13Error DoMakeDoDownloadRequiredError(ReceiveDataRequest receiveDataRequest)
        {
            // Only the most recent deserialized record is used, and Last throws when there is
            // none.
            var deserializeRecordResult = receiveDataRequest.DeserializeRecordResults.Last();

            var clientHello = ClientHello.UnsafeGetValue();

            var rawFirstRecord = deserializeRecordResult.RawRecord.Merge(deserializeRecordResult.FragmentStart).ToArray();

            var tls13Error = new Tls13Error(Optional<Alert>.None,
                new Tls13DowngradeRequiredException(EndPointRole, RequiredTlsVersion.UnsafeGetValue(),
                    clientHello.RawData, rawFirstRecord), true);

            // The ClientHello is disposed only after its RawData has been handed to the exception.
            clientHello.Dispose();

            return tls13Error;
        }
    }
}
