using System;
using Rebex.AsyncHelpers;
using Rebex.Security.Certificates.Tls13;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	/// <summary>
	/// A resumption ticket with its PSK, creation time, expiry and a one-time used flag; all times
	/// come from the supplied UTC clock.
	/// </summary>
	internal class PskSessionTicket
	{
		/// <summary>
		/// ObfuscatedTicketAge is modulo 2^32
		/// </summary>
		public const long OBFUSCATED_TICKET_AGE_MODULO = (long) UInt32.MaxValue + 1;
		/// <summary>
		/// Ticket can be used within seven days after the original connection.
		/// </summary>
		public const int TICKET_VALID_MAX_DAYS = 7;

		[ReadOnlyField]
		Psk _psk;

		readonly Func<DateTime> _getCurrentUtcDateTimeFunc;
		[ReadOnlyField]
		DateTime _creationDate;
		[ReadOnlyField]
		DateTime _validTo;
		readonly OnOffSwitch _wasTicketUsed;


		public PskSessionTicket(NewSessionTicketSnapshot newSessionTicket, TlsOriginalSessionData tlsOriginalSessionData,
			Psk psk, Func<DateTime> getCurrentUtcDateTimeFunc)
		{
			if (newSessionTicket == null) throw new ArgumentNullException("newSessionTicket");
			if (tlsOriginalSessionData == null) throw new ArgumentNullException("tlsOriginalSessionData");
			if (getCurrentUtcDateTimeFunc == null) throw new ArgumentNullException("getCurrentUtcDateTimeFunc");
			if (!psk.IsValid) throw new ArgumentException("psk");
			
			// Id joins the original session id with the ticket bytes, so two tickets from one
			// session get different Ids.
			Id = tlsOriginalSessionData.SessionId + TlsSession.ToStringID(newSessionTicket.Ticket.AsArray());

			NewSessionTicket = newSessionTicket;
			_psk = psk;

			_getCurrentUtcDateTimeFunc = getCurrentUtcDateTimeFunc;
			TlsOriginalSessionData = tlsOriginalSessionData;
			// The clock is read once here; TicketAge and IsValid read it again on every access.
			CreationDate = getCurrentUtcDateTimeFunc();

			DateTime lifetimeValidToDate = CreationDate.AddSeconds(newSessionTicket.TicketLifeTime);
			DateTime maxTicketValidToDate = CreationDate.AddDays(TICKET_VALID_MAX_DAYS);
			// Expiry is the earlier of lifetime and seven days; e.g. a lifetime of 86400 s gives
			// one day, a lifetime of 1000000 s is capped at seven days.
			ValidTo = lifetimeValidToDate < maxTicketValidToDate ? lifetimeValidToDate : maxTicketValidToDate;

			_wasTicketUsed = new OnOffSwitch();
		}


		public string Id { get; private set; }
		public NewSessionTicketSnapshot NewSessionTicket { get; private set; }
		/// <summary>
		/// Information from the original connection from which the session ticket came.
		/// </summary>
		public TlsOriginalSessionData TlsOriginalSessionData { get; private set; }
		public ClientServerCertificatePair CertificatePair
		{
			get { return TlsOriginalSessionData.CertificatePair; }
		}
		/// <summary>
		/// PSK value which was generated from the original session.
		/// </summary>
		public Psk Psk
		{
			get { return _psk; }
		}

		/// <summary>
		/// UTC time when the ticket was created
		/// </summary>
		public DateTime CreationDate
		{
			get { return _creationDate; }
			private set { _creationDate = value; }
		}
		/// <summary>
		/// UTC time after which the ticket is not valid and cannot be used.
		/// </summary>
		public DateTime ValidTo
		{
			get { return _validTo; }
			private set { _validTo = value; }
		}
		/// <summary>
		/// Ticket age.
		/// </summary>
		public TimeSpan TicketAge
		{
			get { return _getCurrentUtcDateTimeFunc() - _creationDate; }
		}
		/// <summary>
		/// Ticket age in milliseconds plus the ticket age add value, modulo 2^32.
		/// </summary>
		public uint ObfuscatedTicketAge
		{
			// Sum is taken in long then reduced, e.g. age 5000 ms with add 4294967000 gives 4704
			// after the modulo.
			get { return (uint) (((long) TicketAge.TotalMilliseconds + NewSessionTicket.TicketAgeAdd) % OBFUSCATED_TICKET_AGE_MODULO); }
		}

		public bool IsValid
		{
			// The ticket is invalid at exactly ValidTo, since the comparison is strict.
			get { return _validTo > _getCurrentUtcDateTimeFunc(); }
		}

		public bool IsExpired
		{
			get { return !IsValid; }
		}
		/// <summary>
		/// Whether the ticket was already used to resume a TLS session.
		/// </summary>
		public bool WasUsed
		{
			get { return _wasTicketUsed.IsOn; }
		}


		/// <returns>
		/// Returns TRUE if this is the first call, otherwise FALSE.
		/// </returns>
		public bool MarkTicketAsUsed()
		{
			// The switch turns on once, so concurrent callers see true for only the first call.
			return _wasTicketUsed.On();
		}

		public override string ToString()
		{
			return StringUtil.Format("Id: {0}, CreationDate: {1}, ValidTo: {2}", Id, CreationDate, ValidTo);
		}
	}
}
