/*
 * Server-side store of issued PSK session tickets, keyed by a random Guid whose bytes also serve
 * as the ticket identity. Ticket creation and early secret generation are delegated to the wrapped
 * IPskSessionTicketService. This class adds the lifetime, nonce and identity, and keeps the ticket
 * in a ConcurrentDictionary when the behavior allows persistence. Lookups and removals take the
 * raw identity bytes, turn them back into a Guid and consult the dictionary, so concurrent
 * handshakes can share one instance. Disposing also disposes the wrapped service.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
    internal class SimpleServerPskSessionTicketService : IServerPskSessionTicketServiceEx
    {
        /// <summary>
        /// Lifetime in seconds given to a ticket when the current session did not resume from an
        /// earlier ticket.
        /// </summary>
        public const uint DEFAULT_TICKET_LIFETIME_IN_SECONDS = 60 * 60; // 1 hour
        private const uint DISCARD_TICKET_IMMEDIATELY = 0;
        /// <summary>
        /// A Guid serialises to exactly 16 bytes, so only identities of this length can match a
        /// stored ticket.
        /// </summary>
        public const int TICKED_ID_SIZE_IN_BYTES = 16;

        private bool _disposed;
        private readonly IPskSessionTicketService _pskSessionTicketService;
        private readonly IRandomBytesGenerator _randomBytesGenerator;
        private readonly ConcurrentDictionary<Guid, PskSessionTicket> _sessionTickets;
        /// <summary>
        /// Shared counter for ticket nonces, advanced atomically so parallel calls get distinct
        /// values.
        /// </summary>
        private int _nonce;

        public SimpleServerPskSessionTicketService(IPskSessionTicketService pskSessionTicketService, IRandomBytesGenerator randomBytesGenerator)
        {
            if (pskSessionTicketService == null)
            {
                throw new ArgumentNullException("pskSessionTicketService");
            }

            if (randomBytesGenerator == null)
            {
                throw new ArgumentNullException("randomBytesGenerator");
            }

            _pskSessionTicketService = pskSessionTicketService;
            _randomBytesGenerator = randomBytesGenerator;

            _sessionTickets = new ConcurrentDictionary<Guid, PskSessionTicket>();
            _nonce = 0;

            _disposed = false;
        }

        public virtual ConcurrentDictionary<Guid, PskSessionTicket> SessionTickets
        {
            get
            {
                throwIfDisposed();
                return _sessionTickets;
            }
        }

        public virtual PskSessionTicket CreatePskSessionTicket(
            NewSessionTicketSnapshot newSessionTicket,
            KeyScheduleResultBase keySchedule,
            TlsOriginalSessionData originalSessionData)
        {
            throwIfDisposed();

            return _pskSessionTicketService.CreatePskSessionTicket(newSessionTicket, keySchedule, originalSessionData);
        }

        public virtual OneItemOrArray<PskTicketWithKeySchedule> GenerateEarlySecretsForPskTickets(
            OneItemOrArray<PskSessionTicket> pskSessionTickets,
            ArrayView<byte> transcriptRawData,
            RecordCounter initialRecordCounter)
        {
            throwIfDisposed();

            return _pskSessionTicketService.GenerateEarlySecretsForPskTickets(pskSessionTickets, transcriptRawData, initialRecordCounter);
        }

        /// <summary>
        /// Uses PskSessionTicketServiceBehavior.None; IsPersistenceOfPskTicketAllowed then decides
        /// whether the ticket is stored.
        /// </summary>
        public PskSessionTicket GenerateNewPskSessionTicket(TlsOriginalSessionData tlsOriginalSessionData, KeyScheduleResultBase keySchedule)
        {
            return GenerateNewPskSessionTicket(tlsOriginalSessionData, keySchedule, PskSessionTicketServiceBehavior.None);
        }

        public virtual PskSessionTicket GenerateNewPskSessionTicket(TlsOriginalSessionData tlsOriginalSessionData, KeyScheduleResultBase keySchedule, PskSessionTicketServiceBehavior pskSessionTicketServiceBehavior)
        {
            throwIfDisposed();

            if (tlsOriginalSessionData == null)
            {
                throw new ArgumentNullException("tlsOriginalSessionData");
            }

            if (keySchedule == null)
            {
                throw new ArgumentNullException("keySchedule");
            }

            // A random uint is passed as the snapshot's ticket age value, so each ticket gets an
            // unpredictable one.
            uint ticketAge = _randomBytesGenerator.GetRandomUint();
            // Interlocked.Increment yields 1, 2, 3 and so on, wrapping to int.MinValue after
            // int.MaxValue; BitConverter turns the int into 4 bytes in the machine's byte order.
            byte[] nonce = BitConverter.GetBytes(Interlocked.Increment(ref _nonce));
            var uniqueTicketId = Guid.NewGuid();
            var ticketLifetime = DEFAULT_TICKET_LIFETIME_IN_SECONDS;

            // A session resumed from an earlier ticket gets the default hour minus that ticket's
            // age. For example, a past age of 1200 s gives 3600 - 1200 = 2400 s, and an age of
            // 3600 s or more gives 0, the discard value.
            if (tlsOriginalSessionData.SelectedPskTicket.IsSome)
            {
                double pastTicketAgeInSeconds = tlsOriginalSessionData.SelectedPskTicket.UnsafeGetValue().TicketAge.TotalSeconds;
                // The uint cast drops the fractional part of the remaining seconds, so 2399.6 s
                // left becomes 2399.
                ticketLifetime = pastTicketAgeInSeconds >= (double)DEFAULT_TICKET_LIFETIME_IN_SECONDS
                    ? DISCARD_TICKET_IMMEDIATELY
                    : (uint)((double)DEFAULT_TICKET_LIFETIME_IN_SECONDS - pastTicketAgeInSeconds);
            }

            // The Guid's 16 bytes become the ticket identity that TryGetSessionTicket and
            // TryRemoveSessionTicket later turn back into the dictionary key.
            var newSessionTicket = new NewSessionTicketSnapshot(ticketLifetime, ticketAge, nonce, uniqueTicketId.ToByteArray());

            var result = CreatePskSessionTicket(newSessionTicket, keySchedule, tlsOriginalSessionData);

            // do not do the following syncIf when we just want to keep the generated ticket for its keyschedule early_secret (derived from psk raw material)
            if (PskSessionTicketServiceBehaviorExtensions.IsPersistenceOfPskTicketAllowed(pskSessionTicketServiceBehavior))
            {
                // The TryAdd result is not checked; the ticket is returned whether or not it was
                // stored.
                _sessionTickets.TryAdd(uniqueTicketId, result);
            }

            return result;
        }

        /// <summary>
        /// ConcurrentDictionary.TryRemove is atomic, so only one of several concurrent callers with
        /// the same identity removes the entry.
        /// </summary>
        public virtual Optional<PskSessionTicket> TryRemoveSessionTicket(ArrayView<byte> ticketIdentity)
        {
            throwIfDisposed();
            // new Guid(byte[]) requires exactly 16 bytes, so other lengths return None here
            // instead of throwing.
            if (ticketIdentity.Length != TICKED_ID_SIZE_IN_BYTES)
            {
                return Optional<PskSessionTicket>.None;
            }

            // somewhere under this, there is locking, so is not required to be here
            var potentialKey = new Guid(ticketIdentity.AsArray());

            PskSessionTicket result;
            this._sessionTickets.TryRemove(potentialKey, out result);

            return result;
        }

        public virtual Optional<PskSessionTicket> TryGetSessionTicket(ArrayView<byte> ticketIdentity)
        {
            throwIfDisposed();
            if (ticketIdentity.Length != TICKED_ID_SIZE_IN_BYTES)
            {
                return Optional<PskSessionTicket>.None;
            }

            var potentialKey = new Guid(ticketIdentity.AsArray());

            // A well-formed identity that was never stored, or was already removed, yields None.
            return _sessionTickets.TryGetValue(potentialKey, out PskSessionTicket ticket) ? ticket : Optional<PskSessionTicket>.None;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            Dispose(true);

            _disposed = true;
        }

        /// <summary>
        /// Disposes the wrapped service whatever the disposing argument is; the ticket dictionary
        /// is not cleared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _pskSessionTicketService.Dispose();
        }

        private void throwIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }
    }
}
