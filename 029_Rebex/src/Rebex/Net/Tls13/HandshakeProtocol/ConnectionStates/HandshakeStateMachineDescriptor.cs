using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    /// <summary>
    /// Represents a descriptor of a handshake state machine.
    /// </summary>
    internal class HandshakeStateMachineDescriptor : IHandshakeStateMachineDescriptor
    {
        #region Fields

        /// <summary>
        /// Defines what <see cref="HandshakeState.TargetState"/> states are allowed for a particular "source" <see cref="HandshakeState"/>/<see cref="HandshakeMessageType"/> pair.
        /// </summary>
        static readonly Dictionary<SourceStateMessagePair, List<HandshakeState>> _transitionsForEvents
            = new Dictionary<SourceStateMessagePair, List<HandshakeState>>
            {
                // ========== client states ==========

                // ClientStart state
                { new SourceStateMessagePair(HandshakeState.ClientStart, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientStart, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientStart, HandshakeMessageType.ClientHandshakeStartPseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForServerHello, HandshakeState.ClientDisconnected }},

                // ClientWaitForServerHello state
                { new SourceStateMessagePair(HandshakeState.ClientWaitForServerHello, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForServerHello, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForServerHello, HandshakeMessageType.ServerHello),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForServerHello, HandshakeState.ClientWaitForEncryptedExtensions, HandshakeState.ClientDisconnected }},

                // ClientWaitForEncryptedExtensions state
                { new SourceStateMessagePair(HandshakeState.ClientWaitForEncryptedExtensions, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForEncryptedExtensions, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForEncryptedExtensions, HandshakeMessageType.EncryptedExtensions),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificateRequestOrCertificate, HandshakeState.ClientWaitForFinished, HandshakeState.ClientDisconnected }},

                // ClientWaitForCertificateRequestOrCertificate
                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificateRequestOrCertificate, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificateRequestOrCertificate, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificateRequestOrCertificate, HandshakeMessageType.CertificateRequest),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificate, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificateRequestOrCertificate, HandshakeMessageType.Certificate),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificateVerify, HandshakeState.ClientDisconnected }},

                // ClientWaitForCertificate
                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificate, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificate, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificate, HandshakeMessageType.Certificate),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificateVerify, HandshakeState.ClientDisconnected }},

                // ClientWaitForCertificateVerify
                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificateVerify, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForCertificateVerify, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForCertificateVerify, HandshakeMessageType.CertificateVerify),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForFinished, HandshakeState.ClientDisconnected }},

                // ClientWaitForFinished
                { new SourceStateMessagePair(HandshakeState.ClientWaitForFinished, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientWaitForFinished, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientWaitForFinished, HandshakeMessageType.Finished),
                    new List<HandshakeState>() { HandshakeState.ClientConnected, HandshakeState.ClientDisconnected }},

                // ClientConnected
                // On this state, a PostHandshakeMessageReceivedCallback callback can be called.
                // In this callback, the client can choose to not inform the DataFlowLayer about new key change (for example when more messages are expected and
                // we want to avoid key change and then key change back)
                { new SourceStateMessagePair(HandshakeState.ClientConnected, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientConnected, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientConnected, HandshakeMessageType.NewSessionTicket),
                    new List<HandshakeState>() { HandshakeState.ClientConnected, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientConnected, HandshakeMessageType.KeyUpdate),
                    new List<HandshakeState>() { HandshakeState.ClientConnected, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientConnected, HandshakeMessageType.CertificateRequest),
                    new List<HandshakeState>() { HandshakeState.ClientConnected, HandshakeState.ClientDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ClientConnected, HandshakeMessageType.InitKeyUpdatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ClientConnected, HandshakeState.ClientDisconnected }},
                    
                // ========== server states ==========

                // ServerStart state
                { new SourceStateMessagePair(HandshakeState.ServerStart, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerStart, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerStart, HandshakeMessageType.ClientHello),
                    new List<HandshakeState>() { HandshakeState.ServerReceivedClientHello, HandshakeState.ServerStart, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerStart, HandshakeMessageType.ServerHandshakeStartPseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerStart, HandshakeState.ServerDisconnected }},

                // ServerReceivedClientHello state
                { new SourceStateMessagePair(HandshakeState.ServerReceivedClientHello, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerStart, HandshakeState.ServerNegotiated, HandshakeState.ServerStart, HandshakeState.ServerDisconnected }},

                // ServerNegotiated state
                { new SourceStateMessagePair(HandshakeState.ServerNegotiated, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerNegotiated, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerNegotiated, HandshakeMessageType.ServerNegotiatedParamsPseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerWaitFlight2, HandshakeState.ServerWaitForEndOfEarlyData, HandshakeState.ServerDisconnected }},

                // ServerWaitForEndOfEarlyData
                { new SourceStateMessagePair(HandshakeState.ServerWaitForEndOfEarlyData, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForEndOfEarlyData, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerWaitForEndOfEarlyData, HandshakeMessageType.EndOfEarlyData),
                    new List<HandshakeState>() { HandshakeState.ServerWaitFlight2, HandshakeState.ServerDisconnected }},

                // ServerWaitFlight2
                { new SourceStateMessagePair(HandshakeState.ServerWaitFlight2, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForFinished, HandshakeState.ServerWaitForCertificate, HandshakeState.ServerDisconnected }},

                // ServerWaitForCertificate
                { new SourceStateMessagePair(HandshakeState.ServerWaitForCertificate, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForCertificate, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerWaitForCertificate, HandshakeMessageType.Certificate),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForFinished, HandshakeState.ServerWaitForCertificateVerify, HandshakeState.ServerDisconnected }},

                // ServerWaitForCertificateVerify
                { new SourceStateMessagePair(HandshakeState.ServerWaitForCertificateVerify, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForCertificateVerify, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerWaitForCertificateVerify, HandshakeMessageType.CertificateVerify),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForFinished, HandshakeState.ServerDisconnected }},

                // ServerWaitForFinished
                { new SourceStateMessagePair(HandshakeState.ServerWaitForFinished, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerWaitForFinished, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerWaitForFinished, HandshakeMessageType.Finished),
                    new List<HandshakeState>() { HandshakeState.ServerConnected, HandshakeState.ServerDisconnected }},

                // ServerConnected
                // On this state, a PostHandshakeMessageReceivedCallback callback can be called.
                // In this callback, the client can choose to not inform the DataFlowLayer about new key change.
                { new SourceStateMessagePair(HandshakeState.ServerConnected, HandshakeMessageType.EntryNewStatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerConnected, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerConnected, HandshakeMessageType.KeyUpdate),
                    new List<HandshakeState>() { HandshakeState.ServerConnected, HandshakeState.ServerDisconnected }},

                { new SourceStateMessagePair(HandshakeState.ServerConnected, HandshakeMessageType.InitKeyUpdatePseudoMessage),
                    new List<HandshakeState>() { HandshakeState.ServerConnected, HandshakeState.ServerDisconnected }},
            };

        /// <summary>
        /// Caches all the results from <see cref="isTransitionAllowedInner"/> function.
        /// </summary>
        private static Func<SourceStateTargetStateMessageTriad, bool> _isTransitionAllowedFunc;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs a new instance of <see cref="HandshakeStateMachineDescriptor"/>.
        /// </summary>
        public HandshakeStateMachineDescriptor()
        {
            // The static field is assigned by every constructor call, so each new descriptor
            // replaces the shared delegate and starts a fresh, empty cache for all instances; the
            // transition table itself is static and never changes, so results stay the same either
            // way.
            _isTransitionAllowedFunc = isTransitionAllowedInner;
            // Results are memoized per source/target/message triad. Because the key space is the
            // finite product of the two enums, the cache can grow only up to that product and no
            // further.
            _isTransitionAllowedFunc = FuncUtils.Memoize(_isTransitionAllowedFunc);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Determines if the "source" <see cref="HandshakeState"/> can be transferred into the "target" <see cref="HandshakeState"/> with the <see cref="HandshakeMessageType"/>
        /// being the reason for the transition.
        /// </summary>
        /// <param name="oldState">"source" state.</param>
        /// <param name="newState">"target" state.</param>
        /// <param name="messageType">The message type that initiated the transition.</param>
        /// <returns>True if the transition is allowed; false otherwise.</returns>
        public bool IsTransitionAllowed(HandshakeState oldState, HandshakeState newState, HandshakeMessageType messageType)
        {
            // The triad is a value type with its own equality and hash, so two calls with the same
            // three values hit the same cache entry.
            var triad = new SourceStateTargetStateMessageTriad(oldState, newState, messageType);
            // This calls the static delegate, which the constructor sets; if it is reached before
            // any instance has been constructed, the delegate is still null.
            return _isTransitionAllowedFunc(triad);
        }

        /// <summary>
        /// Determines if the "source" <see cref="HandshakeState"/> can be transferred into the "target" <see cref="HandshakeState"/> with the <see cref="HandshakeMessageType"/>
        /// being the reason for the transition.
        /// </summary>
        /// <param name="oldState">"source" state.</param>
        /// <param name="newState">"target" state.</param>
        /// <param name="messageType">The message type that initiated the transition.</param>
        /// <returns>True if the transition is allowed; false otherwise.</returns>
        public bool IsTransitionAllowed(IHandshakeConnectionState oldState, IHandshakeConnectionState newState, HandshakeMessageType messageType)
        {
            // Null states are rejected here instead of surfacing as a null dereference on StateId.
            if (oldState == null)
            {
                throw new ArgumentNullException(nameof(oldState));
            }

            if (newState == null)
            {
                throw new ArgumentNullException(nameof(newState));
            }

            // Only the StateId of each connection state matters; two distinct state objects with
            // the same id give the same answer.
            return IsTransitionAllowed(oldState.StateId, newState.StateId, messageType);
        }

        /// <summary>
        /// Determines if the "source" <see cref="HandshakeState"/> can be transferred into the "target" <see cref="HandshakeState"/> with the
        /// <see cref="HandshakeMessageType"/> found inside the <see cref="HandshakeMessageBase"/> being the reason for the transition.
        /// </summary>
        /// <param name="oldState">"source" state.</param>
        /// <param name="newState">"target" state.</param>
        /// <param name="handshakeMessageBase">The message that initiated the transition.</param>
        /// <returns>True if the transition is allowed; false otherwise.</returns>
        public bool IsTransitionAllowed(IHandshakeConnectionState oldState, IHandshakeConnectionState newState, HandshakeMessageBase handshakeMessageBase)
        {
            // The states are not checked here; the overload it delegates to checks them for null.
            if (handshakeMessageBase == null)
            {
                throw new ArgumentNullException(nameof(handshakeMessageBase));
            }

            // The transition is decided by the message type in the header alone; the message body
            // plays no part.
            return IsTransitionAllowed(oldState, newState, handshakeMessageBase.Header.MessageType);
        }

        /// <summary>
        /// Inner function for <see cref="IsTransitionAllowed(Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.HandshakeState,Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.HandshakeState,Rebex.Net.Tls13.HandshakeProtocol.Messages.HandshakeMessageType)"/> function.
        /// </summary>
        /// <param name="statesMessageTriad">The tuple which is checked if it's valid state change.</param>
        /// <returns>True if the transition is allowed; false otherwise.</returns>
        private static bool isTransitionAllowedInner(SourceStateTargetStateMessageTriad statesMessageTriad)
        {
            List<HandshakeState> handshakeStates;
            // A missing source/message pair means no target is allowed, so unknown combinations
            // return false instead of throwing. For example, ClientStart with ServerHello has no
            // entry and is rejected for every target.
            var returnValue = _transitionsForEvents.TryGetValue(new SourceStateMessagePair(statesMessageTriad.SourceState, statesMessageTriad.MessageType), out handshakeStates)
                           && handshakeStates.Contains(statesMessageTriad.TargetState);

            // False covers both a missing pair and a target that is not in its list; callers
            // cannot tell these two cases apart.
            return returnValue;
        }

        #endregion Methods

        #region Nested Types

        /// <summary>
        /// Represents a "source" <see cref="HandshakeState"/> and <see cref="HandshakeMessageType"/> pair.
        /// </summary>
        private struct SourceStateMessagePair : IEquatable<SourceStateMessagePair>
        {
            /// <summary>
            /// <see cref="HandshakeMessageType"/> property.
            /// </summary>
            [ReadOnlyField] HandshakeMessageType _messageType;

            /// <summary>
            /// <see cref="SourceState"/> property.
            /// </summary>
            [ReadOnlyField] HandshakeState _sourceState;

            /// <summary>
            /// Constructs a new instance of <see cref="SourceStateMessagePair"/>.
            /// </summary>
            /// <param name="handshakeState">The "source" state.</param>
            /// <param name="messageType">The message type that initiated the transition.</param>
            public SourceStateMessagePair(HandshakeState handshakeState, HandshakeMessageType messageType)
                : this()
            {
                // Both fields take part in Equals and GetHashCode, so the pair must not change
                // once it has been used as a dictionary key.
                _sourceState = handshakeState;
                _messageType = messageType;
            }

            /// <summary>
            /// The "source" state.
            /// </summary>
            public HandshakeState SourceState
            {
                get { return _sourceState; }
            }

            /// <summary>
            /// The message type that initiated the transition.
            /// </summary>
            public HandshakeMessageType MessageType
            {
                get { return _messageType; }
            }

            /// <summary>
            /// Determines whether two <see cref="SourceStateMessagePair" />s are equal.
            /// </summary>
            /// <param name="other">Other structure to compare with.</param>
            public bool Equals(SourceStateMessagePair other)
            {
                // Equality is on both enum values, which matches the dictionary key semantics of
                // the transition table.
                return SourceState == other.SourceState && MessageType == other.MessageType;
            }

            /// <summary>
            /// Determines whether this instance and a specified object, which must also be a <see cref="SourceStateMessagePair" />, have the same value.
            /// </summary>
            /// <param name="obj">Object to check for equality.</param>
            public override bool Equals(object obj)
            {
                // A boxed null or any other type is never equal, so comparing against an arbitrary
                // object does not throw.
                if (obj == null)
                {
                    return false;
                }

                // The exact runtime type is compared; for a struct this means only a boxed
                // SourceStateMessagePair can match.
                if (obj.GetType() != GetType())
                {
                    return false;
                }

                return Equals((SourceStateMessagePair)obj);
            }

            /// <summary>
            /// Gets hashcode for this <see cref="SourceStateMessagePair" />.
            /// </summary>
            /// <returns>Hashcode for this <see cref="SourceStateMessagePair" />.</returns>
            public override int GetHashCode()
            {
                // The state is multiplied by the prime 397 and XORed with the message type cast to
                // byte, so only its low 8 bits take part. For example, state 2 with message 8
                // gives 794 ^ 8 = 786. Any values that differ only above bit 7 hash alike but
                // still compare unequal.
                return ((int)SourceState * 397) ^ (byte)MessageType;
            }
        }

        /// <summary>
        /// Represents a "source" <see cref="HandshakeState"/>, "target" <see cref="HandshakeState"/> and <see cref="HandshakeMessageType"/> triple.
        /// </summary>
        private struct SourceStateTargetStateMessageTriad : IEquatable<SourceStateTargetStateMessageTriad>
        {
            /// <summary>
            /// <see cref="HandshakeMessageType"/> property.
            /// </summary>
            /// <param name="messageType">The message on which the <see cref="SourceState"/> can be transitioned into <see cref="TargetState"/>.</param>
            [ReadOnlyField] HandshakeMessageType _messageType;

            /// <summary>
            /// <see cref="TargetState"/> property.
            /// </summary>
            /// <param name="targetState">The "target" state.</param>
            [ReadOnlyField] HandshakeState _targetState;

            /// <summary>
            /// <see cref="SourceState"/> property.
            /// </summary>
            /// <param name="sourceState">The "source" state."/></param>
            [ReadOnlyField] HandshakeState _sourceState;

            /// <summary>
            /// Constructs a new instance of <see cref="SourceStateMessagePair"/>.
            /// </summary>
            /// <param name="sourceState">The "source" state.</param>
            /// <param name="targetState">The "target" state.</param>
            /// <param name="messageType">The message type that initiated the transition.</param>
            public SourceStateTargetStateMessageTriad(HandshakeState sourceState, HandshakeState targetState, HandshakeMessageType messageType)
                : this()
            {
                // All three fields form the memoization key; changing one after it has been cached
                // would break lookups.
                _sourceState = sourceState;
                _targetState = targetState;
                _messageType = messageType;
            }

            /// <summary>
            /// The "source" state.
            /// </summary>
            public HandshakeState SourceState
            {
                get { return _sourceState; }
            }

            /// <summary>
            /// The "target" state.
            /// </summary>
            public HandshakeState TargetState
            {
                get { return _targetState; }
            }

            /// <summary>
            /// The message type that initiated the transition.
            /// </summary>
            public HandshakeMessageType MessageType
            {
                get { return _messageType; }
            }

            /// <summary>
            /// Determines whether two <see cref="SourceStateTargetStateMessageTriad" />s are equal.
            /// </summary>
            /// <param name="other">Other structure to compare with.</param>
            public bool Equals(SourceStateTargetStateMessageTriad other)
            {
                // All three components must match; the same source and message with a different
                // target is a separate cache entry.
                return SourceState == other.SourceState && TargetState == other.TargetState && MessageType == other.MessageType;
            }

            /// <summary>
            /// Determines whether this instance and a specified object, which must also be a <see cref="SourceStateTargetStateMessageTriad" />, have the same value.
            /// </summary>
            /// <param name="obj">Object to check for equality.</param>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                // Here an is-check is used instead of a GetType comparison; for a sealed value
                // type the two behave the same.
                return obj is SourceStateTargetStateMessageTriad && Equals((SourceStateTargetStateMessageTriad)obj);
            }

            /// <summary>
            /// Gets hashcode for this <see cref="SourceStateMessagePair" />.
            /// </summary>
            /// <returns>Hashcode for this <see cref="SourceStateMessagePair" />.</returns>
            public override int GetHashCode()
            {
                // The hash combines the three values in order with 397. For example, source 1,
                // target 2, message 3 gives ((397 ^ 2) * 397) ^ 3 = 398 * 397 ^ 3 = 158006 ^ 3 =
                // 158005. Only the low byte of the message type takes part.
                return ((((int)SourceState) * 397) ^ ((int)TargetState)) * 397 ^ (byte)MessageType;
            }
        }

        #endregion Nested Types
    }
}
