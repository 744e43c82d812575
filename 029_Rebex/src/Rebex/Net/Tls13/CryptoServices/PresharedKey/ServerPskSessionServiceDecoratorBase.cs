/*
 * Base for decorators of a server PSK session ticket service. Every member forwards to the wrapped
 * implementation, and subclasses override the virtual members to add behavior around the call.
 * Disposal first runs the overridable Dispose(bool) hook and then disposes the wrapped service. A
 * subclass can therefore release its own resources while the inner service is still alive.
 */
using System;
using System.Collections.Concurrent;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	abstract class ServerPskSessionServiceDecoratorBase : IServerPskSessionTicketServiceEx
	{
		readonly IServerPskSessionTicketServiceEx _serverPskServiceImpl;


		protected ServerPskSessionServiceDecoratorBase(IServerPskSessionTicketServiceEx serverPskServiceImpl)
		{
			if(serverPskServiceImpl == null) throw new ArgumentNullException("serverPskServiceImpl");

			_serverPskServiceImpl = serverPskServiceImpl;
		}

		#region IServerPskSessionServiceEx implementation
		public virtual PskSessionTicket CreatePskSessionTicket(NewSessionTicketSnapshot newSessionTicket, KeyScheduleResultBase keySchedule, TlsOriginalSessionData originalSessionData)
		{
			return _serverPskServiceImpl.CreatePskSessionTicket(newSessionTicket, keySchedule, originalSessionData);
		}

		public virtual OneItemOrArray<PskTicketWithKeySchedule> GenerateEarlySecretsForPskTickets(OneItemOrArray<PskSessionTicket> pskSessionTickets, ArrayView<byte> transcriptRawData,
		                                                         RecordProtocol.RecordCounter initialRecordCounter)
		{
			return _serverPskServiceImpl.GenerateEarlySecretsForPskTickets(pskSessionTickets, transcriptRawData, initialRecordCounter);
		}

		public virtual PskSessionTicket GenerateNewPskSessionTicket(TlsOriginalSessionData tlsOriginalSessionData, KeyScheduleResultBase keySchedule)
		{
			return _serverPskServiceImpl.GenerateNewPskSessionTicket(tlsOriginalSessionData, keySchedule);
		}

		public virtual PskSessionTicket GenerateNewPskSessionTicket(TlsOriginalSessionData tlsOriginalSessionData, KeyScheduleResultBase keySchedule, PskSessionTicketServiceBehavior pskSessionTicketServiceBehavior)
		{
			return _serverPskServiceImpl.GenerateNewPskSessionTicket(tlsOriginalSessionData, keySchedule, pskSessionTicketServiceBehavior);
		}

		public virtual Optional<PskSessionTicket> TryRemoveSessionTicket(ArrayView<byte> ticketIdentity)
		{
			return _serverPskServiceImpl.TryRemoveSessionTicket(ticketIdentity);
		}
		#endregion

		#region IServerPskSessionServiceInternalAccess implementation
		/// <summary>
		/// Unlike the other members, this lookup is not virtual, so subclasses cannot intercept it
		/// and it always goes straight to the wrapped service.
		/// </summary>
		public Optional<PskSessionTicket> TryGetSessionTicket(ArrayView<byte> ticketIdentity)
		{
			return _serverPskServiceImpl.TryGetSessionTicket(ticketIdentity);
		}

		/// <summary>
		/// Returns the wrapped service's dictionary reference, so changes made through it act on
		/// the inner service's ticket store.
		/// </summary>
		public virtual ConcurrentDictionary<Guid, PskSessionTicket> SessionTickets
		{
			get { return _serverPskServiceImpl.SessionTickets; }
		}
		#endregion

		#region IDisposable implementation
		public void Dispose()
		{
			Dispose(true);
			_serverPskServiceImpl.Dispose();
		}

		/// <summary>
		/// Empty by default; Dispose calls it with true before the wrapped service is disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
		#endregion
	}
}
