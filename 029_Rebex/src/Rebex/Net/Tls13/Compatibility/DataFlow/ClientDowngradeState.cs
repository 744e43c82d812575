/*
 * Client-side downgrade detection keeps the first ClientHello and ServerHello seen in a handshake,
 * and reads the required older TLS version from the stored ServerHello. Once a version is known,
 * DoMakeDoDownloadRequiredError builds a Tls13Error wrapping a Tls13DowngradeRequiredException.
 * That exception carries the ClientHello bytes and the raw bytes of the last received record. The
 * method then disposes the ServerHello.
 */
using System.Linq;

using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.HandshakeProtocol.Messages.Reassembling;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.Compatibility.DataFlow
{
    internal class ClientDowngradeState : DowngradeStateBase
    {
        public ClientDowngradeState()
            : base(EndPointRole.Client)
        {
        }

        /// <summary>
        /// This is None until a ServerHello is stored. After that it is whatever
        /// ShouldDowngradeToOldTlsVersion returns, which can still be None.
        /// </summary>
        public override Optional<ProtocolVersion> RequiredTlsVersion
        {
            get
            {
                return ServerHello.IsSome
                    ? ServerHello
                        .UnsafeGetValue()
                        .ShouldDowngradeToOldTlsVersion()
                    : Optional<ProtocolVersion>.None;
            }
        }

        public override void ProcessHandshakeMessage(HandshakeMessageBase handshakeMessage)
        {
            // A Finished message clears both stored hellos. It then fails every type check below
            // and is not stored itself.
            if(handshakeMessage.Header.MessageType == HandshakeMessageType.Finished)
                ReleaseMessages();

            if(handshakeMessage.Header.MessageType == HandshakeMessageType.ClientHello)
            {
                // Only the first ClientHello is kept, and any later one is ignored. The return
                // stops it from reaching the ServerHello checks.
                if(ClientHello.IsNone)
                    ClientHello = handshakeMessage;
                return;
            }

            if(handshakeMessage.Header.MessageType != HandshakeMessageType.ServerHello)
                return;

            // A second ServerHello never replaces the first, so RequiredTlsVersion stays tied to
            // the first one.
            if(ServerHello.IsSome)
                return;

            ServerHello = handshakeMessage;
        }

        protected override Tls13Error DoMakeDoDownloadRequiredError(ReceiveDataRequest receiveDataRequest)
        {
            // Only the most recent deserialized record is used, and Last throws if the request
            // holds no records.
            var deserializeRecordResult = receiveDataRequest.DeserializeRecordResults.Last();

            // The record's raw bytes and its FragmentStart are merged into one array, which the
            // exception carries.
            var rawFirstRecord = deserializeRecordResult.RawRecord.Merge(deserializeRecordResult.FragmentStart).ToArray();

            // We do not need to keep handshakes anymore. We have created the exception!
            var serverHello = ServerHello.UnsafeGetValue();

            var clientHello = ClientHello.UnsafeGetValue();

            var tls13Error = new Tls13Error(Optional<Alert>.None,
                new Tls13DowngradeRequiredException(EndPointRole, RequiredTlsVersion.UnsafeGetValue(),
                    clientHello.RawData, rawFirstRecord), true);

            // Only the ServerHello is disposed here. The ClientHello's RawData has already been
            // passed to the exception, and the base class clears both references afterwards.
            serverHello.Dispose();

            return tls13Error;
        }
    }
}
