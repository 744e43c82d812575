/*
 * Models the TLS 1.3 Finished message, whose body is only its verify data. The constructor rejects
 * empty verify data and a header of any other type. GetTlsLength is the verify data length, so 32
 * bytes of verify data yield a header length of 32. A transition dispatches to the connection
 * state's HandleMessage overload for Finished.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
    internal class FinishedMessage : HandshakeMessageBase
    {
        public const string NAME = "Finished";

        /// <summary>
        /// Set once, in the constructor.
        /// </summary>
        [ReadOnlyField]
        private ArrayView<byte> _verifyData;

        public FinishedMessage(HandshakeMessageHeader header, ArrayView<byte> verifyData) : base(header)
        {
            if (header != null && header.MessageType != HandshakeMessageType.Finished)
            {
                throw new ArgumentException(nameof(header));
            }

            if (verifyData.IsEmpty)
            {
                throw new ArgumentException(nameof(verifyData));
            }

            this._verifyData = verifyData;
        }

        public FinishedMessage(ArrayView<byte> verifyData) : this(null, verifyData)
        {
        }


        public ArrayView<byte> VerifyData
        {
            get
            {
                ThrowIfDisposed();
                return this._verifyData;
            }
        }

        public override string GetMessageName()
        {
            ThrowIfDisposed();
            return NAME;
        }

        public override string ToString()
        {
            ThrowIfDisposed();
            // Verbose logging form that lists the field data, replacing the base class's plain
            // message name.
            return LoggingTools.WriteVerbose(this, new ObjectFormatter()).ToString();
        }

        protected override int GetTlsLength()
        {
            return VerifyData.Count;
        }

        protected override HandshakeMessageType GetMessageType()
        {
            return HandshakeMessageType.Finished;
        }

        protected override Tls13Result<HandshakeTransitionResult> DoTriggerTransition(
            IHandshakeConnectionState connectionState)
        {
            return connectionState.HandleMessage(this);
        }
    }
}
