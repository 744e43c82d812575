/*
 * Derives resumption PSKs and early-traffic key schedules for TLS 1.3 session tickets.
 * CreatePskSessionTicket expands the resumption secret of a completed key schedule with the ticket
 * nonce into a Psk. It then wraps that Psk, the ticket fields and the original session data in a
 * PskSessionTicket driven by the injected clock. GenerateEarlySecretsForPskTickets hashes the
 * transcript with each ticket's own hashing algorithm and asks the key schedule service for the
 * client early traffic secret. Dispose only sets a flag, which makes both public methods throw.
 */
using System;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Utils;
using HashingAlgorithmId = global::Rebex.Security.Cryptography.HashingAlgorithmId;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	/// <summary>
	/// Generate new session ticket, generate the secrets for the selected PSK in the client hello.
	/// </summary>
	class PskSessionTicketService : IPskSessionTicketService
	{
		readonly IHashServiceProvider _hashServiceProvider;
		readonly IKeyScheduleService _keyScheduleService;
		/// <summary>
		/// Passed to each created ticket, which calls it for its creation date, its age and its
		/// expiry check.
		/// </summary>
		readonly Func<DateTime> _getDateTimeFunc;

		bool _disposed;

		
		public PskSessionTicketService(IHashServiceProvider hashServiceProvider, IKeyScheduleService keyScheduleService,
			Func<DateTime> getDateTimeFunc)
		{
			if(hashServiceProvider == null) throw new ArgumentNullException("hashServiceProvider");
			if(keyScheduleService == null) throw new ArgumentNullException("keyScheduleService");
			if(getDateTimeFunc == null) throw new ArgumentNullException("getDateTimeFunc");

			_hashServiceProvider = hashServiceProvider;
			_keyScheduleService = keyScheduleService;
			_getDateTimeFunc = getDateTimeFunc;

			_disposed = false;
		}

		#region IPskSessionTicketService implementation
		public PskSessionTicket CreatePskSessionTicket(NewSessionTicketSnapshot newSessionTicket,
			KeyScheduleResultBase keySchedule, TlsOriginalSessionData originalSessionData)
		{
			throwIfDisposed();
			
			if(newSessionTicket == null) throw new ArgumentNullException("newSessionTicket");
			if(keySchedule == null) throw new ArgumentNullException("keySchedule");
			if(originalSessionData == null) throw new ArgumentNullException("originalSessionData");

			// PSK = ExpandLabel(resumption secret, resumption label, ticket nonce as context, hash
			// length), using the key schedule's algorithm; for SHA-256 the PSK is 32 bytes.
			Secret psk_value = KeyDerivationFunctions.ExpandLabel(keySchedule.Secrets.ResumptionSecret,
			                                                      HandshakeConstants.ResumptionLabel,
			                                                      new Context(newSessionTicket.TicketNonce),
			                                                      keySchedule.HashingAlgorithmId.GetHashSizeInBytes(), keySchedule.HashingAlgorithmId);
			var psk = new Psk(psk_value.Value);
			return new PskSessionTicket(newSessionTicket, originalSessionData, psk, _getDateTimeFunc);
		}

		public OneItemOrArray<PskTicketWithKeySchedule> GenerateEarlySecretsForPskTickets(OneItemOrArray<PskSessionTicket> pskSessionTickets,
		                                                         ArrayView<byte> transcriptRawData,
		                                                         RecordCounter initialRecordCounter)
		{
			throwIfDisposed();
			
			// A single ticket is handled directly, which avoids the LINQ projection and the array
			// allocation used for several tickets.
			if (pskSessionTickets.HasOneItem)
			{
				return createPskTicketWithKeySchedule(transcriptRawData, initialRecordCounter, pskSessionTickets.OneItem);
			}

			// ToArray evaluates every ticket now, inside the disposed check, and the results keep
			// the input order.
			return pskSessionTickets.Select(ticket => createPskTicketWithKeySchedule(transcriptRawData, initialRecordCounter, ticket)).ToArray();
		}

		private PskTicketWithKeySchedule createPskTicketWithKeySchedule(ArrayView<byte> transcriptRawData, RecordCounter initialRecordCounter,
		                                                                PskSessionTicket ticket)
		{
			// Each ticket uses the algorithm of its own original session, so tickets from sessions
			// with different hashes each get a matching transcript hash.
			HashingAlgorithmId requiredHashingAlgorithm = ticket.TlsOriginalSessionData.HashingAlgorithmId;

			using (IHashService hashService = _hashServiceProvider.CreateHashService(requiredHashingAlgorithm))
			{
				hashService.HashData(transcriptRawData);
				KeyScheduleResultBase keyScheduleEarlyData = _keyScheduleService.GenerateClientEarlyTrafficSecret(
					EndPointRole.Client, ticket.Psk, hashService, initialRecordCounter.Clone());

				return new PskTicketWithKeySchedule(ticket, keyScheduleEarlyData);
			}
		}

		#endregion

		#region IDisposable implementation
		public void Dispose()
		{
			_disposed = true;
		}

		#endregion

		void throwIfDisposed()
		{
			if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
		}
	}
}
