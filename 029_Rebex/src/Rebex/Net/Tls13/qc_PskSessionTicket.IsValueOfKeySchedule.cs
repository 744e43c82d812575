/*
 * Pairs a PSK session ticket with a key schedule, which must be of the early data type.
 * PskSessionTicketServiceBasedOnContainers creates these pairs for each ticket it is given. The
 * hash algorithm is not stored; it is read from the ticket's original session data each time.
 * ClearSecrets releases the secrets of the key schedule while the pair object stays usable.
 */
using System;
using Rebex.Security.Cryptography;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// PSK session ticket together with its early data key schedule.
    /// </summary>
    internal sealed class PskTicketWithKeySchedule
    {
        private PskSessionTicket _sessionTicket;

        private KeyScheduleResult _keyScheduleResult;

        public PskTicketWithKeySchedule(PskSessionTicket sessionTicket, KeyScheduleResult keyScheduleResult)
        {
            if (sessionTicket == null)
            {
                throw new ArgumentNullException(nameof(sessionTicket));
            }

            if (keyScheduleResult == null)
            {
                throw new ArgumentNullException(nameof(keyScheduleResult));
            }

            // A schedule of any other type is rejected, even when it is not null.
            if (keyScheduleResult.Type != Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.EarlyData)
            {
                throw new ArgumentException(nameof(keyScheduleResult));
            }

            SessionTicket = sessionTicket;
            KeyScheduleResult = keyScheduleResult;
        }

        public PskSessionTicket SessionTicket
        {
            get => _sessionTicket;
            private set => _sessionTicket = value;
        }

        /// <summary>
        /// This matches the algorithm the service used when it hashed the client hello transcript
        /// for this ticket's schedule.
        /// </summary>
        public HashingAlgorithmId RequiredHashAlgorithmId => SessionTicket.TLSOriginalSessionData.HashAlgorithm;

        public KeyScheduleResult KeyScheduleResult
        {
            get => _keyScheduleResult;
            private set => _keyScheduleResult = value;
        }

        /// <summary>
        /// Disposes the secrets of the key schedule.
        /// </summary>
        public void ClearSecrets()
        {
            // The secrets are detached from the schedule first and then disposed, so the schedule
            // no longer refers to them.
            KeyScheduleResult.DetachSecrets().Dispose();
        }

        public override string ToString()
        {
            return StringHelper.Format("PskTicketWithKeySchedule: RequiredHashAlgorithmId: {0}, SessionTicket: {1}", RequiredHashAlgorithmId, SessionTicket);
        }
    }
}
