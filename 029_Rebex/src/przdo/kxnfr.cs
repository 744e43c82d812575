/*
 * Issues tickets through a delegated factory and keeps issued or imported ones in a concurrent
 * dictionary keyed by a Guid, whose 16 bytes serve as the ticket id. vwfrp assembles the ticket
 * parameters: the remaining lifetime, an add value from the twwdw source, a counter nonce and a
 * fresh Guid. It stores the result when the options allow. Lookups take a 16-byte id: brqam
 * removes the entry it finds, while neyqi calls no TryRemove. Dispose clears the dictionary but
 * leaves the factory alone.
 */
namespace przdo
{
	using System;
	using System.Collections.Concurrent;
	using System.Threading;
	
	internal class kxnfr : wkxtz, jthdy, ocebc, IDisposable, vgexg
	{
		/// <summary>
		/// Default lifetime in seconds; vwfrp compares it against TotalSeconds.
		/// </summary>
		public const uint ztbjh = 3600;
		
		private const uint ZeroLifetime = 0U;
		
		/// <summary>
		/// Required id length, equal to the 16 bytes a Guid is built from and turned back into.
		/// </summary>
		public const int bbzpg = 16;
		
		private bool disposed;
		
		private readonly ocebc ticketFactory;
		
		private readonly twwdw ageAddGenerator;
		
		private readonly uint lifetime;
		
		private readonly ConcurrentDictionary<Guid, lzaya> tickets;
		
		private int nonceCounter;
		
		public kxnfr(ocebc factory, twwdw ageAddSource, uint ticketLifetime = ztbjh)
		{
			if (factory == null)
			{
				throw new ArgumentNullException(gp.he(36640));
			}
			
			if (ageAddSource == null)
			{
				throw new ArgumentNullException(gp.he(58530));
			}
			
			// The parameter is unsigned, so this check rejects only zero.
			if (ticketLifetime <= 0U)
			{
				throw new ArgumentException(gp.he(88951));
			}
			
			this.ticketFactory = factory;
			this.ageAddGenerator = ageAddSource;
			this.lifetime = ticketLifetime;
			this.tickets = new ConcurrentDictionary<Guid, lzaya>();
			this.nonceCounter = 0;
			this.disposed = false;
		}
		
		public virtual ConcurrentDictionary<Guid, lzaya> vgiay
		{
			get
			{
				this.ThrowIfDisposed();
				return this.tickets;
			}
		}
		
		public virtual lzaya joqbw(dknbw ticketInfo, yhxoa keys, brbas session)
		{
			this.ThrowIfDisposed();
			return this.ticketFactory.joqbw(ticketInfo, keys, session);
		}
		
		public virtual vtjyj<jxget> fmwqi(vtjyj<lzaya> ticketList, grzng<byte> data, qizqo context)
		{
			this.ThrowIfDisposed();
			return this.ticketFactory.fmwqi(ticketList, data, context);
		}
		
		public lzaya kwlkd(brbas session, yhxoa keys)
		{
			return this.vwfrp(session, keys, qfkqa.wynxs);
		}
		
		public virtual lzaya vwfrp(brbas session, yhxoa keys, qfkqa options)
		{
			this.ThrowIfDisposed();
			
			if (session == null)
			{
				throw new ArgumentNullException(gp.he(88577));
			}
			
			if (keys == null)
			{
				throw new ArgumentNullException(gp.he(88983));
			}
			
			uint ageAdd = this.ageAddGenerator.ztksh();
			// Interlocked.Increment gives each call on this instance a distinct counter value even
			// across threads. The nonce is that value's 4 bytes in machine byte order, and the
			// counter wraps to int.MinValue after int.MaxValue.
			byte[] nonce = BitConverter.GetBytes(Interlocked.Increment(ref this.nonceCounter));
			Guid ticketId = Guid.NewGuid();
			uint remaining = this.lifetime;
			// For a resumed session, the earlier ticket's elapsed time is subtracted. With
			// lifetime 3600 and 1000.7 seconds elapsed, the cast truncates 2599.3 to 2599. An
			// elapsed time of 3600 or more gives 0 instead of a negative value.
			if (session.gvbda.wopni)
			{
				double elapsed = session.gvbda.zqxrh().spthg.TotalSeconds;
				remaining = (elapsed >= remaining) ? 0U : (uint)(remaining - elapsed);
			}
			
			var ticketInfo = new dknbw(remaining, ageAdd, nonce, ticketId.ToByteArray());
			lzaya ticket = this.joqbw(ticketInfo, keys, session);
			// The ticket is stored only when eeyse.xdbug accepts the options. Otherwise it is
			// returned but cannot later be found by its id.
			if (eeyse.xdbug(options))
			{
				this.tickets.TryAdd(ticketId, ticket);
			}
			
			return ticket;
		}
		
		public virtual krgyz<lzaya> brqam(grzng<byte> ticketId)
		{
			this.ThrowIfDisposed();
			if (ticketId.hfhpy != bbzpg)
			{
				return krgyz<lzaya>.snfsr;
			}
			
			var key = new Guid(ticketId.qcvmh());
			lzaya ticket;
			// TryRemove makes this lookup single-use. For an unknown id, ticket stays null and
			// that null is what gets converted to krgyz.
			this.tickets.TryRemove(key, out ticket);
			return (krgyz<lzaya>)ticket;
		}
		
		public virtual krgyz<lzaya> neyqi(grzng<byte> ticketId)
		{
			this.ThrowIfDisposed();
			if (ticketId.hfhpy != bbzpg)
			{
				return krgyz<lzaya>.snfsr;
			}
			
			var key = new Guid(ticketId.qcvmh());
			return vtrzb.yfqfe<Guid, lzaya>(this.tickets, key);
		}
		
		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			
			this.zohmg(true);
			this.disposed = true;
		}
		
		protected virtual void zohmg(bool disposing)
		{
			if (disposing)
			{
				this.tickets.Clear();
			}
		}
		
		private void ThrowIfDisposed()
		{
			if (this.disposed)
			{
				ytzsi.fybps(this.GetType());
			}
		}
		
		public void zriyx(byte[] ticketId, uurjx entry)
		{
			if (ticketId == null)
			{
				throw new ArgumentNullException(gp.he(88927));
			}
			
			if (entry == null)
			{
				throw new ArgumentNullException(gp.he(5590));
			}
			
			int length = ticketId.Length;
			int expectedLength = bbzpg;
			if (length != expectedLength)
			{
				throw new ArgumentException(gp.he(88927));
			}
			
			if (!entry.kbaak)
			{
				throw new ArgumentException(gp.he(5590));
			}
			
			Guid key = new Guid(ticketId);
			var ticket = entry.jcznd.zqxrh();
			// Importing a second ticket under an id already present throws instead of replacing
			// the stored ticket.
			if (!this.tickets.TryAdd(key, ticket))
			{
				throw new ArgumentException(gp.he(88913));
			}
		}
		
		public uurjx uyyrf(byte[] ticketId)
		{
			// Looks up through neyqi rather than brqam, maps a found ticket to a new uurjx, and
			// passes null to vowcn for the case with no ticket.
			return rwzdf.tmeyh<lzaya, uurjx>(this.neyqi(ticketId), ticket => new uurjx(ticket)).vowcn(null);
		}
	}
}
