/*
 * Describes the outcome of one handshake state transition: the state to move to, its state id, the
 * messages to send and the TLS secrets that state last held, all captured at construction. Plain
 * messages are wrapped into message and key-schedule pairs that take the next state's
 * LastTlsSecrets as their key schedule. Ready-made pairs are stored as given. The struct has no
 * setters and compares by value over all four fields.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    internal struct HandshakeTransitionResult : IEquatable<HandshakeTransitionResult>
    {
        [ReadOnlyField] private HandshakeState _nextStateId;
        [ReadOnlyField] private IHandshakeConnectionState _nextState;
        [ReadOnlyField] private OneItemOrArray<HandshakeMessageKeyScheduleResultPair> _outputMessages;
        [ReadOnlyField] private Optional<KeyScheduleResultBase> _lastSeenTlsSecretsInState;

        /// <summary>
        /// Builds a transition with nothing to send.
        /// </summary>
        public HandshakeTransitionResult(IHandshakeConnectionState nextState) :
            this(nextState, OneItemOrArray.Empty<HandshakeMessageKeyScheduleResultPair>())
        {
        }

        /// <summary>
        /// Each wrapped pair borrows both its message and its key schedule, because both ownership
        /// flags are left false, so disposing these pairs disposes neither.
        /// </summary>
        public HandshakeTransitionResult(IHandshakeConnectionState nextState, OneItemOrArray<HandshakeMessageBase> toSendMessages)
        {
            if(nextState == null)
            {
                throw new ArgumentNullException(nameof(nextState));
            }

            _nextState = nextState;
            _nextStateId = nextState.StateId;
            // Every pair built below gets this same key schedule value, read from
            // nextState.LastTlsSecrets.
            _lastSeenTlsSecretsInState = nextState.LastTlsSecrets;
            //transform to a result pair
            if(toSendMessages.IsEmpty)
            {
                _outputMessages = OneItemOrArray.Empty<HandshakeMessageKeyScheduleResultPair>();
                return;
            }

            if(toSendMessages.HasOneItem)
            {
                _outputMessages = new HandshakeMessageKeyScheduleResultPair(toSendMessages.OneItem, nextState.LastTlsSecrets).AsOneItemOrArray();
                return;
            }

            // With three messages, for example, three pairs are built in message order, all
            // sharing the same key schedule.
            var pairArray = new HandshakeMessageKeyScheduleResultPair[toSendMessages.Count];
            for(var i = 0; i < toSendMessages.Items.Length; i++)
            {
                var message = toSendMessages[i];
                pairArray[i] = new HandshakeMessageKeyScheduleResultPair(message, nextState.LastTlsSecrets);
            }

            _outputMessages = pairArray.AsOneItemOrArray();
        }
        /// <summary>
        /// Pairs are stored as given, so their ownership flags are whatever the caller set.
        /// </summary>
        public HandshakeTransitionResult(IHandshakeConnectionState nextState, OneItemOrArray<HandshakeMessageKeyScheduleResultPair> messageWithKeySchedulePairs)
        {
            if(nextState == null)
            {
                throw new ArgumentNullException(nameof(nextState));
            }

            _nextState = nextState;
            _nextStateId = nextState.StateId;
            _lastSeenTlsSecretsInState = nextState.LastTlsSecrets;
            _outputMessages = messageWithKeySchedulePairs;
        }

        public HandshakeState NextStateId => _nextStateId;

        public IHandshakeConnectionState NextState => _nextState;



        public OneItemOrArray<HandshakeMessageKeyScheduleResultPair> OutputMessages => _outputMessages;

        public Optional<KeyScheduleResultBase> LastSeenTlsSecretsInState => _lastSeenTlsSecretsInState;

        public bool Equals(HandshakeTransitionResult other)
        {
            // Static object.Equals is used for the state reference because
            // default(HandshakeTransitionResult), where no constructor ran, holds a null state.
            return _nextStateId == other._nextStateId && Equals(_nextState, other._nextState) && _outputMessages.Equals(other._outputMessages) && _lastSeenTlsSecretsInState.Equals(other._lastSeenTlsSecretsInState);
        }
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            return obj is HandshakeTransitionResult && Equals((HandshakeTransitionResult) obj);
        }
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int) _nextStateId;
                // Each field is folded in with the 397 multiplier, and unchecked lets the
                // arithmetic wrap on overflow. The null check covers a default instance.
                hashCode = (hashCode * 397) ^ (_nextState != null ? _nextState.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _outputMessages.GetHashCode();
                hashCode = (hashCode * 397) ^ _lastSeenTlsSecretsInState.GetHashCode();
                return hashCode;
            }
        }
        /// <summary>
        /// Only the next state id is shown; messages and secrets are left out.
        /// </summary>
        public override string ToString()
        {
            return StringUtil.Format("NextState: {0}", NextStateId);
        }
    }
}
