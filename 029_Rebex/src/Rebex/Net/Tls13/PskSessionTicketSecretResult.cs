/*
 * Carries the result of choosing a PSK: the ticket, the index of the selected client identity, the
 * binder selections and the binder value that secures the client hello. The constructor rejects a
 * null ticket, an invalid binder value and a negative index, but binder selections are stored
 * without a check. After construction none of the values can be changed from outside.
 */
using System;

namespace Rebex.Net.Tls13
{
    internal class PskSessionTicketSecretResult
    {
        [SensitiveData]
        private BinderValue _binderValue;

        [SensitiveData]
        private BinderSelections _binderSelections;

        public PskSessionTicketSecretResult(PskSessionTicket pskSessionTicket, BinderValue binderValue, int clientIdentityIndex, BinderSelections binderSelections)
        {
            if (pskSessionTicket == null)
            {
                throw new ArgumentNullException(nameof(pskSessionTicket));
            }

            if (!binderValue.IsValid)
            {
                throw new ArgumentException(nameof(binderValue));
            }

            // Zero is the lowest index accepted.
            if (clientIdentityIndex < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(clientIdentityIndex));
            }

            PskSessionTicket = pskSessionTicket;
            ClientIdentityIndex = clientIdentityIndex;
            _binderSelections = binderSelections;
            _binderValue = binderValue;
        }

        /// <summary>
        /// Instance of the <see cref="PskSessionTicket"/>.
        /// </summary>
        public PskSessionTicket PskSessionTicket { get; private set; }

        /// <summary>
        /// The value of the selected identity.
        /// </summary>
        public int ClientIdentityIndex { get; private set; }

        /// <summary>
        /// The binder selections.
        /// </summary>
        public BinderSelections BinderSelections => _binderSelections;

        /// <summary>
        /// The binder value securing the client hello.
        /// </summary>
        public BinderValue BinderValue => _binderValue;
    }
}
