using System;
using System.Linq;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Creates PSK session tickets and early data key schedules for them.
    /// </summary>
    internal class PskSessionTicketServiceBasedOnContainers : IPskSessionTicketService, IDisposable
    {
        /// <summary>
        /// The instance of the <see cref="HashServiceProvider"/> class.
        /// </summary>
        private readonly HashServiceProvider _hashServiceProvider;

        /// <summary>
        /// The instance of the <see cref="KeyScheduleService"/> class.
        /// </summary>
        private readonly KeyScheduleService _keyScheduleService;

        /// <summary>
        /// The func to obtain current date.
        /// </summary>
        private readonly Func<DateTime> _getCurrentUtcDateTimeFunc;

        /// <summary>
        /// The guard used to determine if instance of this class is already disposed.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="PskSessionTicketServiceBasedOnContainers"/> class.
        /// </summary>
        /// <param name="hashServiceProvider">The instance of the <see cref="HashServiceProvider"/> class.</param>
        /// <param name="keyScheduleService">The instance of the <see cref="KeyScheduleService"/> class.</param>
        /// <param name="getDateTimeFunc">The func to obtain current date.</param>
        /// <exception cref="ArgumentNullException">Is thrown in case that the <paramref name="hashServiceProvider" /> is <see langword="null" />.
        /// <para>-or-</para>
        /// <paramref name="keyScheduleService" /> is <see langword="null" />.
        /// <para>- or-</para>
        /// <paramref name="getDateTimeFunc" /> is <see langword="null" />.
        /// </exception>
        public PskSessionTicketServiceBasedOnContainers(HashServiceProvider hashServiceProvider, KeyScheduleService keyScheduleService, Func<DateTime> getDateTimeFunc)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(hashServiceProvider));
            }

            if (keyScheduleService == null)
            {
                throw new ArgumentNullException(nameof(keyScheduleService));
            }

            if (getDateTimeFunc == null)
            {
                throw new ArgumentNullException(nameof(getDateTimeFunc));
            }

            _hashServiceProvider = hashServiceProvider;
            _keyScheduleService = keyScheduleService;
            _getCurrentUtcDateTimeFunc = getDateTimeFunc;

            // The PSK is the resumption secret expanded with the ticket nonce to one hash length,
            // so each nonce gives a different key from the same master secret.
            _isDisposed = false;
        }

        /// <summary>
        /// This method will create a new <see cref="PskSessionTicket" />.
        /// </summary>
        /// <param name="newSessionTicket">The instance of the <see cref="NewSessionTicket" />.</param>
        /// <param name="keySchedule">Instance of the <see cref="KeyScheduleResult" />.</param>
        /// <param name="originalSessionData">Instance of the <see cref="OriginalSessionData" />.</param>
        /// <returns>The new instance of the <see cref="PskSessionTicket" /></returns>
        /// <exception cref="ArgumentNullException">
        /// Is thrown when <paramref name="newSessionTicket"></paramref> or <paramref name="keySchedule"></paramref> or
        /// <paramref name="originalSessionData"></paramref> is null.
        /// </exception>
        public PskSessionTicket CreatePskSessionTicket(NewSessionTicket newSessionTicket, KeyScheduleResult keySchedule, OriginalSessionData originalSessionData)
        {
            ThrowIfDisposed();

            if (newSessionTicket == null)
            {
                throw new ArgumentNullException(nameof(newSessionTicket));
            }

            if (keySchedule == null)
            {
                throw new ArgumentNullException(nameof(keySchedule));
            }

            if (originalSessionData == null)
            {
                throw new ArgumentNullException(nameof(originalSessionData));
            }

            KeyScheduleSecrets secrets = keySchedule.Secrets;

            // Calculate PSK secret
            SecretKey resumptionSecret = Hkdf.ExpandLabel((SecretKey)secrets.ResumptionMasterSecret, HkdfLabels.Resumption, new HkdfContext(newSessionTicket.TicketNonce), (int)HashAlgorithms.GetHashSize(keySchedule.HashAlgorithm), keySchedule.HashAlgorithm);
            PskValue pskValue = new PskValue(resumptionSecret.Bytes);

            return new PskSessionTicket(newSessionTicket, originalSessionData, pskValue, _getCurrentUtcDateTimeFunc);
        }

        /// <summary>
        /// Creates early data key schedules for the supplied PSK session tickets.
        /// </summary>
        /// <param name="pskSessionTickets">The PSK session tickets.</param>
        /// <param name="clientHelloTranscript">The transcript data hashed into the key schedule.</param>
        /// <param name="options">The early data options.</param>
        /// <returns>The tickets with their key schedules.</returns>
        public ItemList<PskTicketWithKeySchedule> CreateEarlyDataKeySchedules(ItemList<PskSessionTicket> pskSessionTickets, ArrayView<byte> clientHelloTranscript, EarlyDataOptions options)
        {
            ThrowIfDisposed();

            // A single ticket skips LINQ and the array allocation.
            if (pskSessionTickets.IsSingle)
            {
                return (ItemList<PskTicketWithKeySchedule>)CreateEarlyDataKeySchedule(clientHelloTranscript, options, pskSessionTickets.Single);
            }

            return (ItemList<PskTicketWithKeySchedule>)pskSessionTickets.Select(ticket => CreateEarlyDataKeySchedule(clientHelloTranscript, options, ticket)).ToArray();
        }

        private PskTicketWithKeySchedule CreateEarlyDataKeySchedule(ArrayView<byte> clientHelloTranscript, EarlyDataOptions options, PskSessionTicket pskSessionTicket)
        {
            // Each ticket uses the hash algorithm of the session it came from, so the tickets in
            // one list may hash the transcript differently.
            HashingAlgorithmId hashAlgorithm = pskSessionTicket.TLSOriginalSessionData.HashAlgorithm;

            using (HashContext hash = _hashServiceProvider.CreateHash(hashAlgorithm))
            {
                hash.Update(clientHelloTranscript);
                // The key schedule is built for the client role, which offers the tickets.
                KeyScheduleResult keySchedule = _keyScheduleService.CreateEarlyDataKeySchedule(EndPointRole.Client, pskSessionTicket.PskValue, hash, options.CreateContext());
                return new PskTicketWithKeySchedule(pskSessionTicket, keySchedule);
            }
        }

        /// <summary>
        /// Only sets the flag; the injected services are not disposed here.
        /// </summary>
        public void Dispose()
        {
            _isDisposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                ThrowHelper.ThrowObjectDisposed(GetType());
            }
        }
    }
}
