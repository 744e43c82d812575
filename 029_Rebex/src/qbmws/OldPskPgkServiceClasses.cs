/*
 * Keeps TLS session data in memory under Guid keys and wraps a delegate service for the ticket
 * work. sjwka builds ticket parameters (a random age-add, a nonce from a shared counter, a fresh
 * Guid as ticket identity and a possibly shortened lifetime), passes them to the inner service's
 * jmlmx, and stores the result under that Guid when blqea.zirsf allows. Lookups with a 16-byte
 * identity either remove the entry (qkbgp) or only read it (txmms), and ixhdy adds a TlsSession
 * under an id the caller supplies. cahec forwards each member to another zjykq instance, and oqabu
 * pairs ticket data with an early-data key schedule result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Rebex;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace qbmws
{
	// Сервис. Хранит данные сессий в памяти, выдаёт данные сессии по ключу Guid.
	internal class sjwka : zjykq, xaqqs, pptnu, IDisposable, wunjm
	{
		/// <summary>
		/// Default ticket lifetime in seconds, used when the constructor argument is omitted.
		/// </summary>
		public const uint aihzp = 3600;
		private const uint ZeroValue = 0;

		/// <summary>
		/// Byte length of a Guid, so only identities of exactly this length can map to a stored
		/// key.
		/// </summary>
		public const Int32 kwbmr = 16;

		private bool isDisposed;
		private readonly pptnu innerService;
		private readonly dewfg randomGenerator;
		private readonly uint ticketLifetime;
		private readonly ConcurrentDictionary<Guid, fvxha> sessions;
		/// <summary>
		/// Incremented atomically for each ticket, so nonces differ within one instance;
		/// BitConverter turns it into 4 bytes in machine byte order.
		/// </summary>
		private int nonceCounter;

		public sjwka(pptnu pskSessionTicketService, dewfg randomBytesGenerator, uint ticketLifeTimeInSeconds = aihzp)
		{
			if (pskSessionTicketService == null)
				throw new ArgumentNullException("pskSessionTicketService");
			if (randomBytesGenerator == null)
				throw new ArgumentNullException("randomBytesGenerator");
			// The parameter is unsigned, so this rejects only zero.
			if (ticketLifeTimeInSeconds <= 0)
				throw new ArgumentException("ticketLifeTimeInSeconds");

			innerService = pskSessionTicketService;
			randomGenerator = randomBytesGenerator;
			ticketLifetime = ticketLifeTimeInSeconds;
			sessions = new ConcurrentDictionary<Guid, fvxha>();
			nonceCounter = 0;
			isDisposed = false;
		}

		/// <summary>
		/// Returns the live dictionary field itself, so callers see and change the same entries
		/// this class uses.
		/// </summary>
		public virtual ConcurrentDictionary<Guid, fvxha> pfusa
		{
			get
			{
				ThrowIfDisposed(); // может возникнуть исключение
				return sessions;
			}
		}

		public virtual fvxha jmlmx(gcmxh p0, yeugx p1, wjrae p2)
		{
			ThrowIfDisposed(); // может возникнуть исключение
			return innerService.jmlmx(p0, p1, p2);
		}

		public virtual rrsfg<oqabu> onrjv(rrsfg<fvxha> p0, pqotd<byte> p1, smgul p2)
		{
			ThrowIfDisposed(); // может возникнуть исключение
			return innerService.onrjv(p0, p1, p2);
		}

		public fvxha gzjlt(wjrae p0, yeugx p1) { return dykvi(p0, p1, hvtsh.zvqiv); }

		public virtual fvxha dykvi(wjrae p0, yeugx p1, hvtsh p2)
		{
			ThrowIfDisposed();

			if (p0 == null)
				throw new ArgumentNullException("tlsOriginalSessionData");
			if (p1 == null)
				throw new ArgumentNullException("keySchedule");

			uint sessionTicketAgeAdd = randomGenerator.onioa();
			byte[] sessionTicketNonce = BitConverter.GetBytes(Interlocked.Increment(ref nonceCounter));
			Guid sessionId = Guid.NewGuid();
			uint lifetime = ticketLifetime;
			// When this flag is set, the ticket lifetime is cut by the TotalSeconds value. For
			// example, 3600 and 1000.5 give 2599.5, and the cast truncates it to 2599. A value of
			// 3600 or more gives 0.
			if (p0.hgtzx.svpgj)
			{
				var timeOverdueTransformTimeSpan = p0.hgtzx.mmrqp().vlysa.TotalSeconds; // это вещественное, TimeSpan.TotalSeconds
				lifetime = timeOverdueTransformTimeSpan < lifetime ? (uint)(lifetime - timeOverdueTransformTimeSpan) : 0;
			}
			var cb = new gcmxh(lifetime, sessionTicketAgeAdd, sessionTicketNonce, sessionId.ToByteArray());
			var result = jmlmx(cb, p1, p0);
			// When this check fails, the ticket is still returned but is never stored, so later
			// lookups by its identity find nothing.
			if (blqea.zirsf(p2))
				sessions.TryAdd(sessionId, result);
			return result;
		}

		public virtual jercy<fvxha> qkbgp(pqotd<byte> p0)
		{
			ThrowIfDisposed();
			// A wrong length returns kdphv without touching the dictionary.
			if (p0.zplfo != kwbmr)
				return jercy<fvxha>.kdphv;

			var sessionId = new Guid(p0.auzve());
			fvxha sessionData;
			// TryRemove makes each stored entry usable once, so a second call with the same id
			// finds nothing. When the id is unknown, sessionData keeps its default value.
			sessions.TryRemove(sessionId, out sessionData);
			return sessionData;
		}

		public virtual jercy<fvxha> txmms(pqotd<byte> p0)
		{
			ThrowIfDisposed();
			if (p0.zplfo != kwbmr)
				return jercy<fvxha>.kdphv;

			var sessionId = new Guid(p0.auzve());
			// Unlike qkbgp, this reads the entry and leaves it in place.
			return sosyq.ibkvh(sessions, sessionId);
		}

		#region IDisposable members

		/// <summary>
		/// Only the first call clears the sessions. After that, every guarded member hands the type
		/// to tpwbs.zprxi.
		/// </summary>
		public void Dispose()
		{
			if (isDisposed)
				return;
			Dispose(true);
			isDisposed = true;
		}

		protected virtual void Dispose(bool isDisposing)
		{
			if (isDisposing)
				sessions.Clear();
		}

		private void ThrowIfDisposed()
		{
			if (isDisposed)
				tpwbs.zprxi(GetType());
		}

		#endregion

		public void ixhdy(byte[] sessionID, TlsSession session)
		{
			if (sessionID == null)
				throw new ArgumentNullException("sessionID");
			if (session == null)
				throw new ArgumentNullException("session");
			if (sessionID.Length != kwbmr)
				throw new ArgumentException("sessionID");
			if (!session.zxipy)
				throw new ArgumentException("session");

			var sessionId = new Guid(sessionID);
			var sessionData = session.aqgup.mmrqp();
			// A duplicate id throws instead of overwriting the stored data.
			if (!sessions.TryAdd(sessionId, sessionData))
				throw new ArgumentException("Duplicate sessionId.");
		}

		/// <summary>
		/// Converts a stored entry into a new TlsSession, or gives null when txmms finds none.
		/// </summary>
		public TlsSession xcfdg(byte[] p0) { return lybef.desby<fvxha, TlsSession>(txmms(p0), r0 => new TlsSession(r0)).qjbmc(null); }
	}

	// Базовая обёртка, передающая все вызовы внутреннему сервису
	internal abstract class cahec : zjykq, xaqqs, pptnu, IDisposable, wunjm
	{
		private readonly zjykq _impl;

		protected cahec(zjykq serverPskServiceImpl)
		{
			if (serverPskServiceImpl == null)
				throw new ArgumentNullException("serverPskServiceImpl");
			_impl = serverPskServiceImpl;
		}

		public virtual fvxha jmlmx(gcmxh p0, yeugx p1, wjrae p2)
		{
			return _impl.jmlmx(p0, p1, p2);
		}

		public virtual rrsfg<oqabu> onrjv(rrsfg<fvxha> p0, pqotd<byte> p1, smgul p2)
		{
			return _impl.onrjv(p0, p1, p2);
		}

		public virtual fvxha gzjlt(wjrae p0, yeugx p1) { return _impl.gzjlt(p0, p1); }

		public virtual fvxha dykvi(wjrae p0, yeugx p1, hvtsh p2) { return _impl.dykvi(p0, p1, p2); }

		public virtual jercy<fvxha> qkbgp(pqotd<byte> p0) { return _impl.qkbgp(p0); }

		public jercy<fvxha> txmms(pqotd<byte> p0) { return _impl.txmms(p0); }

		public virtual ConcurrentDictionary<Guid, fvxha> pfusa { get { return _impl.pfusa; } }

		#region IDisposable members

		/// <summary>
		/// Runs the derived hook first and then disposes the wrapped service. There is no guard, so
		/// each call reaches _impl again.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			_impl.Dispose();
		}

		protected virtual void Dispose(bool isDisposing) { }

		#endregion

		public virtual void ixhdy(byte[] sessionID, TlsSession session) { _impl.ixhdy(sessionID, session); }

		public virtual TlsSession xcfdg(byte[] p0) { return _impl.xcfdg(p0); }
	}

	/// <summary>
	/// Pairs the session ticket data provided by a PSK service with the early data key schedule result.
	/// </summary>
	internal sealed class oqabu
	{
		private fvxha sessionTicket;
		private yeugx keyScheduleResult;

		public oqabu(fvxha p0, yeugx p1)
		{
			if (p0 == null)
				throw new ArgumentNullException("sessionTicket");
			if (p1 == null)
				throw new ArgumentNullException("keyScheduleResult");
			// Only early-data schedule results are accepted.
			if (p1.zznra != KeyScheduleType.EarlyData)
				throw new ArgumentException("keyScheduleResult");

			nbqrg = p0;
			oxkvj = p1;
		}

		public fvxha nbqrg { get { return sessionTicket; } private set { sessionTicket = value; } }

		public HashingAlgorithmId kieep { get { return nbqrg.muzvt.vcojb; } }

		public yeugx oxkvj { get { return keyScheduleResult; } private set { keyScheduleResult = value; } }

		/// <summary>
		/// Disposes whatever lrtrs returns and leaves the session ticket untouched.
		/// </summary>
		public void pleod()
		{
			oxkvj.lrtrs().Dispose();
		}

		public override string ToString()
		{
			return iazca.dgwod("PskTicketWithKeySchedule: RequiredHashAlgorithmId: {0}, SessionTicket: {1}", kieep, nbqrg);
		}
	}
}
