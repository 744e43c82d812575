/*
 * Wraps a handshake message, or only a message type without a message, in an immutable struct.
 * Equality and hash code depend on the message type alone, so wrappers of two different messages
 * of the same type compare equal and collide in hashed collections.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    internal struct HandshakeMessageWrapper : IEquatable<HandshakeMessageWrapper>
    {
        [ReadOnlyField] private readonly Optional<HandshakeMessageBase> _handshakeMessageBase;
        [ReadOnlyField] private readonly HandshakeMessageType _messageType;

        public HandshakeMessageWrapper(HandshakeMessageBase handshakeMessageBase)
        {
            _handshakeMessageBase = handshakeMessageBase;
            // Reads the type from the message header, so a null message throws
            // NullReferenceException here.
            _messageType = handshakeMessageBase.Header.MessageType;
        }

        /// <summary>
        /// Type-only wrapper. HandshakeMessageBase stays None, yet it still equals any wrapper
        /// holding a message of this type.
        /// </summary>
        public HandshakeMessageWrapper(HandshakeMessageType handshakeMessageType)
        {
            _handshakeMessageBase = Optional<HandshakeMessageBase>.None;
            _messageType = handshakeMessageType;
        }

        public HandshakeMessageType MessageType => _messageType;
        public Optional<HandshakeMessageBase> HandshakeMessageBase => _handshakeMessageBase;

        public bool Equals(HandshakeMessageWrapper other)
        {
            return EqualityComparer<HandshakeMessageType>.Default.Equals(_messageType, other._messageType);
        }

        /// <summary>
        /// Null and objects that are not wrappers give false. A boxed wrapper is unboxed and
        /// compared by message type only.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is HandshakeMessageWrapper wrapper && Equals(wrapper);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<HandshakeMessageType>.Default.GetHashCode(_messageType);
        }
    }
}
