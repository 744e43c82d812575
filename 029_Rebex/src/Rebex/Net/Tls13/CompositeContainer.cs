using System;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// PSK session ticket container which keeps the number of stored tickets near the configured limit.
    /// When the limit plus its tolerance is exceeded, expired, locked and least recently used tickets
    /// are removed in the background.
    /// </summary>
    internal class CompositeContainer : PskSessionTicketContainerDecorator
    {
        /// <summary>
        /// Tickets are trimmed down to this count once balancing runs.
        /// </summary>
        private readonly int _MaxItems;

        private readonly int _MaxItemsTolerance;

        private readonly LruList<PskSessionTicket> _InternalContainer;

        private BackgroundTask _BalancingTask;

        private readonly AtomicGuard _ContainerBalancerGuard;

        private readonly CancellationSource _CancellationSource;

        /// <summary>
        /// Sum of the limit and its tolerance; the container is balanced only when its count goes
        /// above this, so small overshoots do not start a background task.
        /// </summary>
        private readonly int _BalanceThreshold;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeContainer"/> class.
        /// </summary>
        /// <param name="container">The wrapped container.</param>
        /// <param name="maxItems">Count of tickets the container is trimmed down to.</param>
        /// <param name="maxItemsTolerance">Count of tickets over <paramref name="maxItems"/> that triggers balancing of the container.</param>
        public CompositeContainer(IPskSessionTicketContainer container, int maxItems, int maxItemsTolerance)
            : base(container)
        {
            // A limit of zero or less would leave nothing to keep, so it is rejected.
            if (maxItems <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxItems));
            }

            // A zero tolerance is allowed and makes balancing start as soon as the limit is
            // passed.
            if (maxItemsTolerance < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxItemsTolerance));
            }

            _MaxItems = maxItems;
            _MaxItemsTolerance = maxItemsTolerance;
            _BalanceThreshold = _MaxItems + _MaxItemsTolerance;

            // Tracks the same tickets as the wrapped dictionary, ordered by last use, so the
            // oldest one can be evicted first.
            _InternalContainer = new LruList<PskSessionTicket>();

            // Starts as a completed task so that Dispose can wait on it even if no balance ever
            // ran.
            _BalancingTask = BackgroundTaskFactory.CompletedTask;
            _ContainerBalancerGuard = new AtomicGuard();
            _CancellationSource = new CancellationSource();
        }

        /// <summary>
        /// Gets the list of tickets ordered by their last use.
        /// </summary>
        public LruList<PskSessionTicket> InternalContainer
        {
            get
            {
                return _InternalContainer;
            }
        }

        ///<inheritdoc/>
        public override PskSessionTicket IssuePskSessionTicket(OriginalSessionData tlsOriginalSessionData, KeyScheduleResult keySchedule)
        {
            return IssuePskSessionTicket(tlsOriginalSessionData, keySchedule, TicketCreationFlags.None);
        }

        ///<inheritdoc/>
        public override PskSessionTicket IssuePskSessionTicket(OriginalSessionData tlsOriginalSessionData, KeyScheduleResult keySchedule, TicketCreationFlags ticketFlags)
        {
            var newPskSession = base.IssuePskSessionTicket(tlsOriginalSessionData, keySchedule, ticketFlags);

            if (ticketFlags.ShouldAddToContainer())
            {
                // Tickets created with the flag that skips the container are not tracked for
                // eviction either, which keeps both collections matched.
                _InternalContainer.Add(newPskSession);
            }

            // The count is checked after adding, so the ticket just issued is included in the
            // decision.
            if (_InternalContainer.Count > _BalanceThreshold)
            {
                DoBalance();
            }

            return newPskSession;
        }

        /// <summary>
        /// Extracts PSK session ticket from the <see cref="CompositeContainer"/>.
        /// </summary>
        /// <param name="sessionId">Identifier of the PSK session ticket.</param>
        /// <returns>The PSK session ticket, if it was found.</returns>
        public override Optional<PskSessionTicket> ExtractPskTicket(ArrayView<byte> sessionId)
        {
            var ticket = base.ExtractPskTicket(sessionId);

            if (ticket.HasValue)
            {
                // Keeps the LRU list matched with the dictionary after the base container removes
                // the ticket.
                _InternalContainer.Remove(ticket.GetValue());
            }

            return ticket;
        }

        ///<inheritdoc/>
        public override void AddSession(byte[] sessionId, Rebex.Net.TlsSession session)
        {
            base.AddSession(sessionId, session);

            // Here the check runs before the session's ticket is added, so the count can reach one
            // over the threshold before the next call balances it.
            if (_InternalContainer.Count > _BalanceThreshold)
            {
                DoBalance();
            }

            _InternalContainer.Add(session.PskTicket.GetValue());
        }

        ///<inheritdoc/>
        public override Rebex.Net.TlsSession GetSession(byte[] sessionId)
        {
            // Lookups also trigger balancing, so an idle issuer does not leave the container over
            // its limit.
            if (_InternalContainer.Count > _BalanceThreshold)
            {
                DoBalance();
            }

            return base.GetSession(sessionId);
        }

        ///<inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // The order matters: the wrapped container is disposed, the running balance is
            // cancelled, its task is awaited and only then is the LRU list cleared, so the list is
            // not cleared while the balance is still reading it.
            base.Dispose(disposing);
            _CancellationSource.Cancel();
            TaskRunner.Run(() => _BalancingTask).Wait();
            _InternalContainer.Clear();
        }

        /// <summary>
        /// Starts a balance of the container unless one is already running.
        /// </summary>
        private void DoBalance()
        {
            // Only one balance may run at a time; when the guard is already raised, this call
            // returns and relies on the running balance.
            if (!_ContainerBalancerGuard.TryRaise())
            {
                return;
            }

            _BalancingTask = BackgroundTaskFactory.StartLongRunning<VoidResult>(BalanceCallback, this);
        }

        /// <summary>
        /// Runs on a background task; state is the container that started it.
        /// </summary>
        private static VoidResult DoBalance(object state)
        {
            var cc = (CompositeContainer)state;
            try
            {
                var internalContainer = cc._InternalContainer;
                var tickets = cc.Dictionary;
                var cancellation = cc._CancellationSource.Token;

                cancellation.ThrowIfCancellationRequested();

                // First pass drops expired and locked tickets from both collections regardless of
                // the count.
                foreach (var ticket in tickets.Values)
                {
                    if (ticket.IsExpired || ticket.IsLocked)
                    {
                        // The dictionary key is rebuilt from the ticket bytes, which are the
                        // sixteen bytes of the Guid the ticket was issued under.
                        tickets.TryRemove(new Guid(ticket.NewSessionTicket.Ticket.Array), out _);
                        internalContainer.Remove(ticket);
                    }
                }

                // Second pass evicts the least recently used tickets until only the configured
                // maximum is left, checking for cancellation before each removal.
                while (internalContainer.Count > cc._MaxItems)
                {
                    cancellation.ThrowIfCancellationRequested();

                    var oldestTicket = internalContainer.RemoveOldest().GetValue();
                    tickets.TryRemove(new Guid(oldestTicket.NewSessionTicket.Ticket.Array), out _);
                }
            }
            catch (CancellationSignalException) { }
            catch (Exception) //the balance runs in background and must not crash the host
            {
            }
            finally
            {
                // The guard is always cleared, even after cancellation or a failure, so later
                // calls can start a new balance.
                cc._ContainerBalancerGuard.Clear();
            }

            return VoidResult.Value;
        }

        private static readonly Func<object, VoidResult> BalanceCallback = DoBalance;
    }
}
