/*
 * Describes the key exchange modes allowed with a pre-shared key, and keeps one process-wide cache
 * of TLS sessions keyed by server name. Each mode is a named value: two predefined instances are
 * built from fixed identifiers, and others are built by looking up a name. Put stores a session in
 * the cache under the shared lock, and Get returns it only if it is still live. Get also marks it
 * used, which starts its longer idle window. Purge occasionally sweeps out entries that IsExpired
 * rejects, once the cache has grown to 100 entries.
 */
using System;
using System.Collections;
using SessionState = global::Rebex.Net.Protocols.Ssh.SessionState;

namespace Rebex.Net.Tls13.HandshakeProtocol
{
	/// <summary>
	/// Represents "Pre-Shared Key" algorithm.
	/// </summary>
	public sealed class PskKeyExchangeModeAlgorithm : IEquatable<PskKeyExchangeModeAlgorithm>
	{
		public string Name { get; private set; }

		internal Extensions.PskKeyExchangeMode Identifier { get; private set; }

		/// <summary>
		/// PSK key algorithm only.
		/// </summary>
		public static PskKeyExchangeModeAlgorithm PskKe
		{
			get { return pskke; }
		}

		/// <summary>
		/// PSK and DHE key algorithm.
		/// </summary>
		public static PskKeyExchangeModeAlgorithm PskDheKe
		{
			get { return pskdhe; }
		}

		/// <summary>
		/// Resolves the name through Tls13Identifiers; if the lookup yields no identifier, the
		/// internal constructor throws ArgumentException.
		/// </summary>
		public PskKeyExchangeModeAlgorithm(string name)
			: this(name, Tls13Identifiers.GetPskKeyExchangeMode(name))
		{
		}

		internal PskKeyExchangeModeAlgorithm(string name, Optional<Extensions.PskKeyExchangeMode> identifier)
		{
			// A missing identifier is rejected here rather than later, so GetIdentifier never has
			// to handle an empty Optional.
			if (identifier.IsNone)
				throw new ArgumentException("name");

			Name = name;
			Identifier = identifier.GetValue();
		}

		public bool Equals(PskKeyExchangeModeAlgorithm other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Names compare case-insensitively, so "PSK_KE" equals PskKe; GetHashCode uses the
			// same comparer to stay consistent with this.
			return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires the exact runtime type, which for this sealed class means another
			// PskKeyExchangeModeAlgorithm.
			if (obj.GetType() != GetType())
				return false;

			return Equals((PskKeyExchangeModeAlgorithm)obj);
		}

		public override int GetHashCode()
		{
			return Name != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(Name) : 0;
		}

		public override string ToString()
		{
			return Tools.Fmt("Name: {0}", Name);
		}

		internal Extensions.PskKeyExchangeMode GetIdentifier() => Identifier;

		/// <summary>
		/// The predefined instances pass their identifiers directly and skip the name lookup.
		/// </summary>
		private static readonly PskKeyExchangeModeAlgorithm pskke = new PskKeyExchangeModeAlgorithm("psk_ke", new Optional<Extensions.PskKeyExchangeMode>(Extensions.PskKeyExchangeMode.PskKe));

		private static readonly PskKeyExchangeModeAlgorithm pskdhe = new PskKeyExchangeModeAlgorithm("psk_dhe_ke", new Optional<Extensions.PskKeyExchangeMode>(Extensions.PskKeyExchangeMode.PskDheKe));
	}

	/// <summary>
	/// TLS session.
	/// </summary>
	public class TlsSession
	{
		/// <summary>
		/// Unused sessions last 300000 ms (5 minutes) from creation, used ones last 1800000 ms (30
		/// minutes) from their last use, and every session is capped at 86400000 ms (24 hours).
		/// </summary>
		private const long LastUseValidity = 1800000; // milliseconds
		private const long EarlyDataValidityGap = 300000; // milliseconds
		private const long MaxSupportedValidity = 86400000; // milliseconds
		private const long PurgeInterval = 60000; // milliseconds
		private const int MaxSessions = 100;

		private long lastReferenced;
		private readonly long createTimestamp;
		private bool used;

		internal string Name { get; }

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Marks the session as used.
		/// </summary>
		internal void MarkAsUsed()
		{
			used = true;
			lastReferenced = Timestamp.Now;
		}

		private static readonly Hashtable Sessions = new Hashtable();
		/// <summary>
		/// Starts at type initialization, so the first sweep can run no sooner than 60000 ms later.
		/// </summary>
		private static long lastPurgeTimestamp = Timestamp.Now;

		/// <summary>
		/// Gets an object that can be used to synchronize access to the TLS session cache sessions.
		/// </summary>
		internal static object SyncRoot => Sessions.SyncRoot;

		internal static void Put(string serverName, TlsSession session)
		{
			lock (SyncRoot)
			{
				// A null session records only a placeholder for the server name. The placeholder
				// has no ticket bytes, so it is stateless and Get never returns it. An existing
				// entry is left alone.
				if (session == null)
				{
					if (!Sessions.ContainsKey(serverName))
						Sessions.Add(serverName, new TlsSession(serverName, null, null, null, null, false));
				}
				else
				{
					if (session.HasTicket)
						throw new InvalidOperationException("Wrong TLS session usage.");

					var existingSession = Sessions[serverName] as TlsSession;
					// A real session may replace a missing entry or a stateless one, but a second
					// stateful session for the same server name is rejected.
					if (existingSession != null && !existingSession.IsStateless)
						throw new ArgumentException("This session was already added into session cache.");

					Sessions[serverName] = session;
				}
			}
		}

		internal static TlsSession Get(string serverName)
		{
			TlsSession session;
			lock (SyncRoot)
			{
				session = Sessions[serverName] as TlsSession;
			}

			if (session != null)
			{
				// The lookup runs under the lock, but the expiry check and MarkAsUsed run after it
				// is released.
				if (session.IsStateless || IsExpired(session, Timestamp.Now))
					return null;

				session.MarkAsUsed();
			}

			return session;
		}

		internal static string GetBase64SessionId(byte[] sessionId)
		{
			if (sessionId == null || sessionId.Length == 0)
				return null;

			// Strips the trailing '=' padding; for example, a 16-byte id encodes to 24 characters
			// ending in "==" and yields 22.
			return Convert.ToBase64String(sessionId, 0, sessionId.Length).TrimEnd('=');
		}

		internal static void Purge()
		{
			lock (SyncRoot)
			{
				var now = Timestamp.Now;

				if (now - lastPurgeTimestamp < PurgeInterval)
					return; // no need to remove expired sessions so frequently

				// lastPurgeTimestamp only advances when a sweep actually runs, so while there are
				// fewer than 100 entries, each call checks the count again.
				if (Sessions.Count < MaxSessions)
					return;

				PooledList<string, ListStorage<string>> expired = ListPool.Rent<string>(8);
				// Names are collected first and removed afterwards, because removing from a
				// Hashtable while enumerating its Values throws.
				foreach (TlsSession session in Sessions.Values)
				{
					if (IsExpired(session, now))
						expired.Add(session.Name);
				}

				foreach (var e in expired.AsSpan())
				{
					Sessions.Remove(e);
				}

				lastPurgeTimestamp = now;
				expired.Return();
			}
		}

		private static bool IsExpired(TlsSession session, long now)
		{
			// Example: a session created at 0, used at 100000 and checked at 2000000 is idle for
			// 1900000 ms, more than 1800000, so it has expired.
			if (!session.used)
			{
				if (now - session.createTimestamp > EarlyDataValidityGap)
					return true;
			}
			else if (now - session.lastReferenced > LastUseValidity)
			{
				return true;
			}

			if (now - session.createTimestamp > MaxSupportedValidity)
				return true;

			return false;
		}

		#region Properties of session data

		internal byte[] SessionId { get; }

		internal byte[] SessionTicket { get; }

		internal SessionState LocalState { get; }

		internal SessionState RemoteState { get; }

		internal bool IsServerSession { get; }

		internal Optional<SessionTicket> Ticket { get; }

		internal bool HasTicket => Ticket.IsSome;

		/// <summary>
		/// True whenever no ticket bytes were supplied, which includes cache placeholders and
		/// ticket-only sessions.
		/// </summary>
		internal bool IsStateless => SessionTicket == null;

		#endregion

		internal TlsSession(byte[] sessionId, byte[] sessionTicket, SessionState remoteState, SessionState localState, bool isServerSession)
			: this(GetBase64SessionId(sessionId), sessionId, sessionTicket, remoteState, localState, isServerSession)
		{
		}

		private TlsSession(string name, byte[] sessionId, byte[] sessionTicket, SessionState remoteState, SessionState localState, bool isServerSession)
		{
			Name = name;
			// Creation and last use start at the same instant, so a fresh session's timers begin
			// together.
			lastReferenced = createTimestamp = Timestamp.Now;
			SessionId = sessionId;
			SessionTicket = sessionTicket;
			RemoteState = remoteState;
			LocalState = localState;
			IsServerSession = isServerSession;
			Ticket = Optional<SessionTicket>.None;
		}

		internal TlsSession(SessionTicket ticket)
		{
			if (ticket == null)
				throw new ArgumentNullException("pskSessionTicket");

			// Only Name and Ticket are set; other fields keep their defaults, and Put rejects such
			// a session because HasTicket is true.
			Name = ticket.Id;
			Ticket = new Optional<SessionTicket>(ticket);
		}
	}
}
