/*
 * This base holds the state shared by client and server downgrade detection: the role, the
 * captured ClientHello and ServerHello, and whether the downgrade error was already made.
 * Subclasses choose which messages to keep in ProcessHandshakeMessage and derive
 * RequiredTlsVersion from them. IsTlsDowngradeRequired is true once a version is known and becomes
 * false for good after MakeDoDownloadRequiredError runs. Callers that check it therefore build the
 * error only once.
 */
using System;

using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.Compatibility.DataFlow
{
    internal abstract class DowngradeStateBase
    {
        protected DowngradeStateBase(EndPointRole endPointRole)
        {
            // A concrete role is required because it is passed into the downgrade exception.
            if(endPointRole == EndPointRole.None)
                throw new ArgumentException("endPointRole");

            EndPointRole = endPointRole;
            // Both hellos start as None, so the IsSome and IsNone checks in subclasses work from
            // the first message.
            ReleaseMessages();
        }

        public EndPointRole EndPointRole { get; private set; }

        public Optional<HandshakeMessageBase> ClientHello { get; set; }

        public Optional<HandshakeMessageBase> ServerHello { get; set; }

        public bool IsTlsDowngradeRequired
        {
            get { return !WasDowngradeErrorCreated && RequiredTlsVersion.IsSome; }
        }

        public bool WasDowngradeErrorCreated { get; private set; }

        public abstract Optional<ProtocolVersion> RequiredTlsVersion { get; }

        public void ReleaseMessages()
        {
            ClientHello = Optional<HandshakeMessageBase>.None;
            ServerHello = Optional<HandshakeMessageBase>.None;
        }

        public abstract void ProcessHandshakeMessage(HandshakeMessageBase handshakeMessage);

        public Tls13Error MakeDoDownloadRequiredError(ReceiveDataRequest receiveDataRequest)
        {
            // The subclass builds the error while the captured hellos are still held. They are
            // cleared only after it returns.
            var tls13Error = DoMakeDoDownloadRequiredError(receiveDataRequest);

            WasDowngradeErrorCreated = true;

            // We have created the error, release memory.
            ReleaseMessages();

            return tls13Error;
        }

        protected abstract Tls13Error DoMakeDoDownloadRequiredError(ReceiveDataRequest receiveDataRequest);

        public static DowngradeStateBase CreateDowngradeState(EndPointRole endPointRole)
        {
            // Any role other than Client gets a ServerDowngradeState, and None is then rejected by
            // the base constructor.
            return endPointRole == EndPointRole.Client ? (DowngradeStateBase) new ClientDowngradeState() : new ServerDowngradeState();
        }
    }
}
