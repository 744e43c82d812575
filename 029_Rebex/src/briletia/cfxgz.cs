using System;
using Rebex.Security.Cryptography;

namespace briletia
{
    internal sealed class cfxgz
    {
        private bwniq sessionTicket;

        private xfilg keyScheduleResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="cfxgz"/> class.
        /// </summary>
        /// <param name="sessionTicket">
        /// The session ticket.
        /// </param>
        /// <param name="keyScheduleResult">
        /// The key schedule result.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <c>sessionTicket</c> or <c>keyScheduleResult</c> is <c>null</c>.
        /// </exception>
        public cfxgz(bwniq sessionTicket, xfilg keyScheduleResult)
        {
            if (sessionTicket == null)
            {
                throw new ArgumentNullException(fb.fq(54963));
            }

            if (keyScheduleResult == null)
            {
                throw new ArgumentNullException(fb.fq(54945));
            }

            // Only early-data key schedules are accepted, so every instance always holds one.
            if (keyScheduleResult.rmgng != Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType.EarlyData)
            {
                throw new ArgumentException(fb.fq(54945));
            }

            this.sohfs = sessionTicket;
            this.trdul = keyScheduleResult;
        }

        /// <inherit />
        public bwniq sohfs
        {
            get => sessionTicket
            ;

            private set => sessionTicket
                = value;
        }

        /// <inherit />
        public HashingAlgorithmId zsswt => this.sohfs.gwwnb.hcpso;

        /// <inherit />
        public xfilg trdul
        {
            get => keyScheduleResult
            ;

            private set => keyScheduleResult
                = value;
        }

        /// <inherit />
        public void pneth() => this.trdul.ldwez()
            .Dispose(); // Release key schedule

        /// <inheritdoc />
        public override string ToString() => abihk.idqos(fb.fq(54931), this.zsswt, this.sohfs);
    }
}
