using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	/// <summary>
	/// Wrapper around <see cref="PskSessionTicket"/> containing more information after successful authentication.
	/// </summary>
	internal sealed class PskTicketWithKeySchedule
	{
		/// <summary>
		/// Pairs a ticket with its early-data key schedule; any other schedule type is rejected.
		/// </summary>
		public PskTicketWithKeySchedule(PskSessionTicket sessionTicket, KeyScheduleResultBase keyScheduleResult)
		{
			if (sessionTicket == null) throw new ArgumentNullException("sessionTicket");
			if (keyScheduleResult == null) throw new ArgumentNullException("keyScheduleResult");

			// Only an early-data key schedule may be attached, since these secrets come from the
			// PSK before the handshake.
			if (keyScheduleResult.Type != KeyScheduleType.EarlyData) throw new ArgumentException("keyScheduleResult");

			SessionTicket = sessionTicket;
			KeyScheduleResult = keyScheduleResult;
		}

		public PskSessionTicket SessionTicket { get; private set; }
		/// <summary>
		/// Hashing algorithm id copied from <see cref="SessionTicket"/>.
		/// </summary>
		public HashingAlgorithmId RequiredHashAlgorithmId
		{
			get { return SessionTicket.TlsOriginalSessionData.HashingAlgorithmId; }
		}
		/// <summary>
		/// Secrets and key schedule generated from <see cref="PskSessionTicket"/>.
		/// </summary>
		public KeyScheduleResultBase KeyScheduleResult { get; private set; }


		/// <summary>
		/// The key schedule must be made disposable first; disposing it destroys the early secrets,
		/// so call this only once they are no longer needed.
		/// </summary>
		public void DestroySecrets()
		{
			KeyScheduleResult.EnableDispose().Dispose();
		}

		public override string ToString()
		{
			return StringUtil.Format("PskTicketWithKeySchedule: RequiredHashAlgorithmId: {0}, SessionTicket: {1}", RequiredHashAlgorithmId, SessionTicket);
		}
	}
}
