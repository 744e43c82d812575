using System;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// This class represents PSK session ticket.
    /// Session ticket is a ticket for PSK handshake that allows the equivalent of
    /// Session Resumption defined for TLS 1.2 and below.
    /// </summary>
    internal class PskSessionTicket
    {
        /// <summary>
        /// Modulus of the obfuscated ticket age (2^32).
        /// </summary>
        public const long TicketAgeModulus = 4294967296L;

        /// <summary>
        /// Session secrets don't live longer than this constant value.
        /// </summary>
        public const int SessionMaxLifetimeInDays = 7;

        /// <summary>
        /// The PSK secret value.
        /// </summary>
        [SensitiveData]
        private PskValue _pskValue;

        /// <summary>
        /// The func to obtain current date in UTC.
        /// </summary>
        private readonly Func<DateTime> _getCurrentUtcDateTimeFunc;

        /// <summary>
        /// The creation date in UTC.
        /// </summary>
        [SensitiveData]
        private DateTime _creationTime;

        /// <summary>
        /// The expiration date in UTC.
        /// </summary>
        [SensitiveData]
        private DateTime _expirationTime;

        /// <summary>
        /// Indicates if item contained in specific container is locked.
        /// </summary>
        private readonly AtomicGuard _lockedGuard;

        /// <summary>
        /// Built from the original session identifier followed by the formatted ticket bytes.
        /// </summary>
        private string _id;

        private NewSessionTicket _newSessionTicket;

        private OriginalSessionData _tlsOriginalSessionData;

        /// <summary>
        /// Initializes a new instance of the <see cref="PskSessionTicket"/> class.
        /// </summary>
        /// <param name="newSessionTicket">New session ticket.</param>
        /// <param name="tlsOriginalSessionData">Instance of <see cref="OriginalSessionData"/></param>
        /// <param name="pskValue">PSK value.</param>
        /// <param name="getCurrentUtcDateTimeFunc">The func to obtain current date in UTC.</param>
        /// <exception cref="ArgumentNullException"><paramref name="newSessionTicket"/> is <see langword="null"/>.<para>-or-</para><paramref name="tlsOriginalSessionData"/> is <see langword="null"/>.<para>-or-</para><paramref name="getCurrentUtcDateTimeFunc"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentException">The <paramref name="pskValue"/> is not valid.</exception>
        public PskSessionTicket(NewSessionTicket newSessionTicket, OriginalSessionData tlsOriginalSessionData, PskValue pskValue, Func<DateTime> getCurrentUtcDateTimeFunc)
        {
            if (newSessionTicket == null)
            {
                throw new ArgumentNullException(nameof(newSessionTicket));
            }

            if (tlsOriginalSessionData == null)
            {
                throw new ArgumentNullException(nameof(tlsOriginalSessionData));
            }

            if (getCurrentUtcDateTimeFunc == null)
            {
                throw new ArgumentNullException(nameof(getCurrentUtcDateTimeFunc));
            }

            // A default PskValue is not valid, so a ticket can never hold an uninitialised secret.
            if (!pskValue.IsValid)
            {
                throw new ArgumentException("psk");
            }

            Id = tlsOriginalSessionData.SessionId + Rebex.Net.TlsSession.FormatSessionId(newSessionTicket.Ticket.ToArray());
            NewSessionTicket = newSessionTicket;
            _pskValue = pskValue;
            _getCurrentUtcDateTimeFunc = getCurrentUtcDateTimeFunc;
            TLSOriginalSessionData = tlsOriginalSessionData;

            // The creation time comes from the injected clock, so age and expiry follow the same
            // time source.
            CreationTime = getCurrentUtcDateTimeFunc();
            var expirationDateTime = CreationTime.AddSeconds(newSessionTicket.TicketLifetime);
            var limitExpirationDateTime = CreationTime.AddDays(SessionMaxLifetimeInDays);
            // The expiry is the earlier of the ticket lifetime and seven days. For example, a
            // lifetime of 3600 seconds gives one hour, while a lifetime of 1,000,000 seconds
            // (about 11.6 days) is capped at seven days.
            ExpirationTime = expirationDateTime < limitExpirationDateTime ? expirationDateTime : limitExpirationDateTime;
            _lockedGuard = new AtomicGuard();
        }

        /// <summary>
        /// Gets PSK identifier.
        /// </summary>
        public string Id
        {
            get => _id;
            private set => _id = value;
        }

        /// <summary>
        /// Gets the new session ticket this PSK was created from.
        /// </summary>
        public NewSessionTicket NewSessionTicket
        {
            get => _newSessionTicket;
            private set => _newSessionTicket = value;
        }

        /// <inheritdoc cref="OriginalSessionData"/>
        public OriginalSessionData TLSOriginalSessionData
        {
            get => _tlsOriginalSessionData;
            private set => _tlsOriginalSessionData = value;
        }

        /// <summary>
        /// Gets the certificate pair of the original session.
        /// </summary>
        public CertificatePair CertificatePair => TLSOriginalSessionData.CertificatePair;

        /// <summary>
        /// Gets instance of <see cref="PskValue"/>.
        /// </summary>
        public PskValue PskValue => _pskValue;

        /// <summary>
        /// Gets the creation date in UTC.
        /// </summary>
        public DateTime CreationTime
        {
            get => _creationTime;
            private set => _creationTime = value;
        }

        /// <summary>
        /// Gets the expiration date in UTC.
        /// </summary>
        public DateTime ExpirationTime
        {
            get => _expirationTime;
            private set => _expirationTime = value;
        }

        /// <summary>
        /// Gets the age of the ticket.
        /// </summary>
        public TimeSpan Age => _getCurrentUtcDateTimeFunc() - _creationTime;

        /// <summary>
        /// Gets the obfuscated ticket age (age in milliseconds plus ticket age add, modulo 2^32).
        /// </summary>
        public uint ObfuscatedTicketAge
        {
            get
            {
                // Fractional milliseconds are truncated, and an age that is negative because the
                // clock moved back is not guarded here.
                ulong currentMs = (ulong)Age.TotalMilliseconds;
                // Both operands fit in 64 bits, so the sum cannot overflow before the reduction.
                ulong finalMs = currentMs + NewSessionTicket.TicketAgeAdd;
                // The result wraps modulo 2^32. For example, an age of 1000 ms with an add of
                // 4294967000 gives 4294968000, which wraps to 704.
                return (uint)(finalMs % (ulong)TicketAgeModulus);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this session is not expired.
        /// </summary>
        public bool IsValid => _expirationTime > _getCurrentUtcDateTimeFunc();

        /// <summary>
        /// Gets inverted value to <see cref="IsValid"/> property.
        /// </summary>
        public bool IsExpired => !IsValid;

        /// <summary>
        /// Indicates if item is locked.
        /// </summary>
        public bool IsLocked => _lockedGuard.Raised;

        /// <summary>
        /// Tries to lock item in the container. 
        /// </summary>
        /// <returns><see langword="true"/> in case that the <see cref="PskSessionTicket"/> was locked otherwise <see langword="false"/>.</returns>
        public bool TryLock()
        {
            // Locking happens once; a second call returns false. The balancer treats locked
            // tickets as removable.
            return _lockedGuard.TryRaise();
        }

        public override string ToString()
        {
            return StringHelper.Format("Id: {0}, CreationDate: {1}, ValidTo: {2}", Id, CreationTime, ExpirationTime);
        }
    }
}
