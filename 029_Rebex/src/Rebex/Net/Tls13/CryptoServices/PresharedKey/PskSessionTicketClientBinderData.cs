/*
 * Groups the data for one PSK offer: the session ticket, its computed binder, the ticket's
 * identity index and the PSK key exchange modes extension, all fixed at construction.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	class PskSessionTicketClientBinderData
	{
		[ReadOnlyField]
		PskBinderEntry _binderValue;
		[ReadOnlyField]
		PskKeyExchangeModesExtension _pskKeyExchangeModes;


		public PskSessionTicketClientBinderData(PskSessionTicket pskSessionTicket,
		                                        PskBinderEntry binderValue,
		                                        int clientIdentityIndex,
		                                        PskKeyExchangeModesExtension pskKeyExchangeModes)
		{
			if (pskSessionTicket == null) throw new ArgumentNullException("pskSessionTicket");
			// The binder must be valid and the index non-negative, while the modes extension is
			// stored without any check.
			if (!binderValue.IsValid) throw new ArgumentException("binderValue");
			if (clientIdentityIndex < 0) throw new ArgumentOutOfRangeException("clientIdentityIndex");

			PskSessionTicket = pskSessionTicket;
			ClientIdentityIndex = clientIdentityIndex;
			_pskKeyExchangeModes = pskKeyExchangeModes;
			_binderValue = binderValue;
		}

		public PskSessionTicket PskSessionTicket { get; private set; }
		public int ClientIdentityIndex { get; private set; }
		public PskKeyExchangeModesExtension PskKeyExchangeModes
		{
			get { return _pskKeyExchangeModes; }
		}
		public PskBinderEntry BinderValue
		{
			get { return _binderValue; }
		}
	}
}
