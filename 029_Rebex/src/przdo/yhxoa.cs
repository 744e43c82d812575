/*
 * Abstract contract for an object that exposes primary and secondary secrets and keys, together
 * with their schedule type, algorithm, suite, context, components, mode and parent, plus calls
 * that give up ownership. The disposal state lives here in tkoqi, but only subclasses decide when
 * it is set.
 */
namespace przdo
{
	using System;
	using Rebex.Net.Tls13;
	using Rebex.Net.Tls13.CryptoServices.KeySchedule;
	
	internal abstract class yhxoa : IDisposable
	{
		private bool disposed;
		
		public abstract krgyz<nksrf> jmuan
		{
			get;
		}
		
		public abstract krgyz<fpfaz> hhosb
		{
			get;
		}
		
		public abstract krgyz<nksrf> sipyv
		{
			get;
		}
		
		public abstract krgyz<fpfaz> zefqt
		{
			get;
		}
		
		public abstract bool vgdyd
		{
			get;
		}
		
		public abstract bool nmigp
		{
			get;
		}
		
		public abstract KeyScheduleType lghis
		{
			get;
		}
		
		public abstract Rebex.Security.Cryptography.HashingAlgorithmId byucg
		{
			get;
		}
		
		public abstract StandardCipherSuite wxemd
		{
			get;
		}
		
		public abstract qizqo vsrxl
		{
			get;
		}
		
		public abstract egwne qtwau
		{
			get;
		}
		
		public abstract nbvjl zqwaz
		{
			get;
		}
		
		public abstract krgyz<yhxoa> qzogj
		{
			get;
		}
		
		public bool tkoqi
		{
			get
			{
				return this.disposed;
			}
			
			// Protected setter: only subclasses mark disposal, and the base class never sets it
			// itself.
			protected set
			{
				this.disposed = value;
			}
		}
		
		public abstract void Dispose();
		
		public abstract yhxoa yktcm();
		
		public abstract void sqjss();
		
		public abstract void lailg();
	}
}
