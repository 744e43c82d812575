/*
 * Pairs a resumption session ticket with the early-data key schedule computed for it, rejecting
 * null arguments and any schedule of another type. Both values are set once in the constructor,
 * and the hash algorithm the pre-shared key requires is read from the ticket's cipher suite.
 */
using System;

using Rebex.Net.Tls13.CryptoServices;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
    internal sealed class PskTicketWithKeySchedule
    {
        public PskTicketWithKeySchedule(SessionTicket sessionTicket, KeyScheduleResult keyScheduleResult)
        {
            if (sessionTicket == null)
                throw new ArgumentNullException(nameof(sessionTicket));
            if (keyScheduleResult == null)
                throw new ArgumentNullException(nameof(keyScheduleResult));
            // Only an early-data schedule is accepted; any other schedule type throws
            // ArgumentException.
            if (keyScheduleResult.KeyScheduleType != KeySchedule.KeyScheduleType.EarlyData)
                throw new ArgumentException(nameof(keyScheduleResult));

            this.SessionTicket = sessionTicket;
            this.KeyScheduleResult = keyScheduleResult;
        }

        private SessionTicket sessionTicket;
        public SessionTicket SessionTicket
        {
            get { return sessionTicket; }
            private set { sessionTicket = value; }
        }

        /// <summary>
        /// Read from the ticket's cipher suite on each access, so it always matches the stored
        /// ticket.
        /// </summary>
        public HashingAlgorithmId RequiredHashAlgorithmId
        {
            get { return SessionTicket.CipherSuite.HashAlgorithm; }
        }

        private KeyScheduleResult keyScheduleResult;
        public KeyScheduleResult KeyScheduleResult
        {
            get { return keyScheduleResult; }
            private set { keyScheduleResult = value; }
        }

        public void ClearKeyScheduleResult()
        {
            // Disposes only the early traffic secret returned by the result; the KeyScheduleResult
            // reference stays set afterwards.
            KeyScheduleResult.GetEarlyTrafficSecret().Dispose();
        }

        public override string ToString()
        {
            return UnexpectedException.GetSafeString("PskTicketWithKeySchedule: RequiredHashAlgorithmId: {0}, SessionTicket: {1}",
                RequiredHashAlgorithmId, SessionTicket);
        }
    }
}
