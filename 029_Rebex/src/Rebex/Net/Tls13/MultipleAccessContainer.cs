using System;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Container of PSK session tickets shared by multiple connections.
    /// Creation of tickets is delegated to an <see cref="IPskSessionTicketService"/>.
    /// </summary>
    internal class MultipleAccessContainer : IPskSessionTicketContainer, IPskSessionTicketProvider, IPskSessionTicketService, IDisposable, ITlsSessionCache
    {
        /// <summary>
        /// Default lifetime of issued tickets.
        /// </summary>
        public const uint DefaultTicketLifetimeInSeconds = 3600u;

        /// <summary>
        /// Lifetime of a ticket whose original session is already too old.
        /// </summary>
        private const uint ExpiredTicketLifetime = 0u;

        /// <summary>
        /// Length of the session identifier.
        /// </summary>
        public const int SessionIdLength = 16;

        /// <summary>
        /// Indicates if the instance of this class has been disposed.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Service used to create the tickets.
        /// </summary>
        private readonly IPskSessionTicketService _pskSessionTicketService;

        /// <summary>
        /// The instance of the random generator.
        /// </summary>
        private readonly RandomBytesGenerator _randomBytesGenerator;

        /// <summary>
        /// Lifetime of issued tickets.
        /// </summary>
        private readonly uint _ticketLifetimeInSeconds;

        /// <summary>
        /// The internal container.
        /// </summary>
        private readonly ConcurrentMap<Guid, PskSessionTicket> _dictionary;

        /// <summary>
        /// Counter of the issued <see cref="PskSessionTicket"/>.
        /// </summary>
        private int _sessionTicketsCounter;

        /// <summary>
        /// Initializes a new instance of the<see cref="MultipleAccessContainer"/> class.
        /// </summary>
        /// <param name="pskSessionTicketService">Instance of <see cref="IPskSessionTicketService"/>.</param>
        /// <param name="randomBytesGenerator">Instance of <see cref="RandomBytesGenerator"/>.</param>
        /// <param name="ticketLifeTimeInSeconds">Lifetime of issued tickets.</param>
        public MultipleAccessContainer(IPskSessionTicketService pskSessionTicketService, RandomBytesGenerator randomBytesGenerator, uint ticketLifeTimeInSeconds = DefaultTicketLifetimeInSeconds)
        {
            if (pskSessionTicketService == null)
            {
                throw new ArgumentNullException(nameof(pskSessionTicketService));
            }

            if (randomBytesGenerator == null)
            {
                throw new ArgumentNullException(nameof(randomBytesGenerator));
            }

            // Zero is rejected; the type is unsigned, so this is the only value the check
            // excludes.
            if (ticketLifeTimeInSeconds <= 0u)
            {
                throw new ArgumentException(nameof(ticketLifeTimeInSeconds));
            }

            _pskSessionTicketService = pskSessionTicketService;
            _randomBytesGenerator = randomBytesGenerator;
            _ticketLifetimeInSeconds = ticketLifeTimeInSeconds;
            _dictionary = new ConcurrentMap<Guid, PskSessionTicket>();
            _sessionTicketsCounter = 0;
            _isDisposed = false;
        }

        /// <summary>
        /// Gets the internal container.
        /// </summary>
        public virtual ConcurrentMap<Guid, PskSessionTicket> Dictionary
        {
            get
            {
                ThrowIfDisposed();
                return _dictionary;
            }
        }

        /// <inheritdoc/>
        public virtual PskSessionTicket CreatePskSessionTicket(NewSessionTicket newSessionTicket, KeyScheduleResult keySchedule, OriginalSessionData originalSessionData)
        {
            ThrowIfDisposed();
            return _pskSessionTicketService.CreatePskSessionTicket(newSessionTicket, keySchedule, originalSessionData);
        }

        /// <inheritdoc/>
        public virtual ItemList<PskTicketWithKeySchedule> CreateEarlyDataKeySchedules(ItemList<PskSessionTicket> pskSessionTickets, ArrayView<byte> clientHelloTranscript, EarlyDataOptions options)
        {
            ThrowIfDisposed();
            return _pskSessionTicketService.CreateEarlyDataKeySchedules(pskSessionTickets, clientHelloTranscript, options);
        }

        /// <summary>
        /// Issues a new PSK session ticket and adds it to the container.
        /// </summary>
        public PskSessionTicket IssuePskSessionTicket(OriginalSessionData tlsOriginalSessionData, KeyScheduleResult keySchedule)
        {
            return IssuePskSessionTicket(tlsOriginalSessionData, keySchedule, TicketCreationFlags.None);
        }

        /// <summary>
        /// Issues a new PSK session ticket. The ticket is added to the container unless
        /// <paramref name="ticketFlags"/> says otherwise.
        /// </summary>
        public virtual PskSessionTicket IssuePskSessionTicket(OriginalSessionData tlsOriginalSessionData, KeyScheduleResult keySchedule, TicketCreationFlags ticketFlags)
        {
            ThrowIfDisposed();

            if (tlsOriginalSessionData == null)
            {
                throw new ArgumentNullException(nameof(tlsOriginalSessionData));
            }

            if (keySchedule == null)
            {
                throw new ArgumentNullException(nameof(keySchedule));
            }

            uint ticketAgeAdd = _randomBytesGenerator.NextUInt32();
            // Interlocked keeps the nonce unique across threads. BitConverter encodes it in
            // machine byte order, which gives four bytes on little-endian platforms.
            int ticketNumber = System.Threading.Interlocked.Increment(ref _sessionTicketsCounter);
            byte[] ticketNonce = BitConverter.GetBytes(ticketNumber);
            // The Guid is both the dictionary key and the ticket bytes sent out, so a lookup
            // rebuilds it from those sixteen bytes.
            Guid ticketId = Guid.NewGuid();
            uint ticketLifetime = _ticketLifetimeInSeconds;

            // a ticket issued in a resumed session must not outlive the original one
            if (tlsOriginalSessionData.ResumedSessionTicket.HasValue)
            {
                PskSessionTicket resumedTicket = tlsOriginalSessionData.ResumedSessionTicket.GetValue();
                double resumedTicketAge = resumedTicket.Age.TotalSeconds;
                // The remaining lifetime is the default lifetime minus the age of the resumed
                // ticket. For example, 3600 - 1000.7 = 2599.3, which is truncated to 2599 seconds.
                // An age of 3600 seconds or more gives a lifetime of 0, so the new ticket expires
                // as it is created.
                ticketLifetime = resumedTicketAge >= ticketLifetime ? ExpiredTicketLifetime : (uint)(ticketLifetime - resumedTicketAge);
            }

            var newSessionTicket = new NewSessionTicket(ticketLifetime, ticketAgeAdd, (ArrayView<byte>)ticketNonce, (ArrayView<byte>)ticketId.ToByteArray());
            var pskSessionTicket = CreatePskSessionTicket(newSessionTicket, keySchedule, tlsOriginalSessionData);

            if (ticketFlags.ShouldAddToContainer())
            {
                // TryAdd does not throw on a duplicate key, and a fresh Guid makes a duplicate
                // unlikely.
                _dictionary.TryAdd(ticketId, pskSessionTicket);
            }

            return pskSessionTicket;
        }

        /// <summary>
        /// Removes the ticket from the container and returns it.
        /// </summary>
        public virtual Optional<PskSessionTicket> ExtractPskTicket(ArrayView<byte> sessionId)
        {
            ThrowIfDisposed();

            // Identifiers that are not exactly 16 bytes cannot form a Guid key, so they are
            // treated as not found rather than raising an error.
            if (sessionId.Length != SessionIdLength)
            {
                return Optional<PskSessionTicket>.None;
            }

            Guid key = new Guid(sessionId.ToArray());
            PskSessionTicket pskSessionTicket;
            // The removal is atomic, so a ticket can be extracted by only one caller, which makes
            // it single-use.
            _dictionary.TryRemove(key, out pskSessionTicket);
            return (Optional<PskSessionTicket>)pskSessionTicket;
        }

        /// <summary>
        /// Returns the ticket without removing it from the container.
        /// </summary>
        public virtual Optional<PskSessionTicket> FindPskTicket(ArrayView<byte> sessionId)
        {
            ThrowIfDisposed();

            if (sessionId.Length != SessionIdLength)
            {
                return Optional<PskSessionTicket>.None;
            }

            Guid key = new Guid(sessionId.ToArray());
            return DictionaryExtensions.GetValueOptional<Guid, PskSessionTicket>(_dictionary, key);
        }

        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            Dispose(true);
            _isDisposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _dictionary.Clear();
            }
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                ThrowHelper.ThrowObjectDisposed(GetType());
            }
        }

        /// <summary>
        /// Adds the PSK session ticket of the supplied session to the container.
        /// </summary>
        public void AddSession(byte[] sessionID, Rebex.Net.TlsSession session)
        {
            if (sessionID == null)
            {
                throw new ArgumentNullException(nameof(sessionID));
            }

            if (session == null)
            {
                throw new ArgumentNullException(nameof(session));
            }

            if (sessionID.Length != SessionIdLength)
            {
                throw new ArgumentException(nameof(sessionID));
            }

            if (!session.IsResumable)
            {
                throw new ArgumentException(nameof(session));
            }

            Guid key = new Guid(sessionID);
            PskSessionTicket pskSessionTicket = session.PskTicket.GetValue();
            // Unlike issuing, a duplicate identifier here throws.
            if (!_dictionary.TryAdd(key, pskSessionTicket))
            {
                throw new ArgumentException("Duplicate sessionId.");
            }
        }

        /// <summary>
        /// Returns the session for the supplied identifier or <see langword="null"/>.
        /// </summary>
        public Rebex.Net.TlsSession GetSession(byte[] sessionID)
        {
            Optional<PskSessionTicket> pskSessionTicket = FindPskTicket((ArrayView<byte>)sessionID);
            // Null is returned when the ticket is not found. Identifiers of the wrong length also
            // return null.
            return OptionalExtensions.Select<PskSessionTicket, Rebex.Net.TlsSession>(pskSessionTicket, ticket => new Rebex.Net.TlsSession(ticket)).ValueOrDefault(null);
        }
    }
}
