/*
 * Pairs a handshake message with an optional key schedule result and records which of the two this
 * object must dispose. Ownership of the key schedule can be handed to another holder with
 * NotifyKeyScheduleAdopted, after which Dispose leaves the key schedule alone. The message is
 * disposed only when the pair was built with ownMessage set. Every accessor except OwnKeySchedule
 * throws once the pair is disposed.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
    internal sealed class HandshakeMessageKeyScheduleResultPair: IDisposable
    {
        [ReadOnlyField] private HandshakeMessageBase _handshakeMessage;
        [ReadOnlyField] private bool _ownMessage;
        [ReadOnlyField] private Optional<KeyScheduleResultBase> _keySchedule;
        private bool _disposed;

        [ReadOnlyField] private string _handshakeMessageName;

        /// <summary>
        /// Both ownership flags default to false, so a pair built from just a message and a key
        /// schedule only borrows them. A null message throws ArgumentNullException before any field
        /// is set.
        /// </summary>
        public HandshakeMessageKeyScheduleResultPair(HandshakeMessageBase handshakeMessage, Optional<KeyScheduleResultBase> keySchedule, bool ownKeySchedule = false, bool ownMessage = false)
        {
            if(handshakeMessage == null)
            {
                throw new ArgumentNullException(nameof(handshakeMessage));
            }

            OwnKeySchedule = ownKeySchedule;
            _handshakeMessage = handshakeMessage;
            _ownMessage = ownMessage;
            // An owned key schedule is passed through EnableDispose before it is stored, while a
            // borrowed one or None is stored unchanged.
            if(ownKeySchedule && keySchedule.IsSome)
            {
                _keySchedule = keySchedule.UnsafeGetValue().EnableDispose().AsOptional();
            }
            else
            {
                _keySchedule = keySchedule;
            }
            _handshakeMessageName = handshakeMessage.GetMessageName();
            _disposed = false;
        }

        public bool OwnKeySchedule { get; private set; }

        public HandshakeMessageBase HandshakeMessage
        {
            get
            {
                throwIfDisposed();
                return _handshakeMessage;
            }
        }

        public Optional<KeyScheduleResultBase> KeySchedule
        {
            get
            {
                throwIfDisposed();
                return _keySchedule;
            }
        }

        public string HandshakeMessageName
        {
            get
            {
                throwIfDisposed();
                return _handshakeMessageName;
            }
        }

        /// <summary>
        /// Call this once another object has taken over the key schedule, so that this pair's
        /// Dispose no longer disposes it.
        /// </summary>
        public void NotifyKeyScheduleAdopted()
        {
            throwIfDisposed();
            OwnKeySchedule = false;
        }

        public void Dispose()
        {
            // Repeated calls return here, so each owned object is disposed at most once.
            if(_disposed)
            {
                return;
            }

            if(OwnKeySchedule && _keySchedule.IsSome)
            {
                _keySchedule.UnsafeGetValue().Dispose();
            }

            if(_ownMessage)
            {
                _handshakeMessage.Dispose();
            }

            _disposed = true;
        }

        private void throwIfDisposed()
        {
            if(_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }
    }
}
