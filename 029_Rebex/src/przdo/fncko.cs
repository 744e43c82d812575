/*
 * Concrete yhxoa that holds a primary and a secondary secret and key, the egwne bundle, a qizqo
 * context and an optional parent. Every accessor throws after disposal. Dispose always releases
 * the secondary values, the bundle and the context. It releases the primary secret and key only
 * while this object still owns them, and sqjss and lailg give up that ownership. bmwvy hands out a
 * NonOwningView that reads through to this instance, but whose Dispose releases nothing.
 */
namespace przdo
{
	using System;
	using Rebex.Net.Tls13;
	using Rebex.Net.Tls13.CryptoServices.KeySchedule;
	using Rebex.Security.Cryptography;
	
	internal sealed class fncko : yhxoa
	{
		private readonly StandardCipherSuite cipherSuite;
		
		[xueel]
		private krgyz<fpfaz> primaryKey;
		
		[xueel]
		private krgyz<nksrf> primarySecret;
		
		private readonly nbvjl mode;
		
		private readonly HashingAlgorithmId hashAlgorithm;
		
		[xueel]
		private krgyz<fpfaz> secondaryKey;
		
		[xueel]
		private krgyz<nksrf> secondarySecret;
		
		private readonly qizqo context;
		
		private readonly KeyScheduleType keyScheduleType;
		
		private readonly egwne components;
		
		[xueel]
		private krgyz<yhxoa> parent;
		
		private bool ownsPrimarySecret;
		
		private bool ownsPrimaryKey;
		
		/// <summary>
		/// This shorter form sets both secondary values to krgyz&lt;...&gt;.snfsr and passes no
		/// parent.
		/// </summary>
		public fncko(nbvjl mode, KeyScheduleType keyScheduleType, krgyz<nksrf> primarySecret, krgyz<fpfaz> primaryKey, egwne components, HashingAlgorithmId hashAlgorithm, StandardCipherSuite cipherSuite, qizqo context = null)
			: this(mode, keyScheduleType, primarySecret, primaryKey, krgyz<nksrf>.snfsr, krgyz<fpfaz>.snfsr, components, hashAlgorithm, cipherSuite, (yhxoa)null, context)
		{
		}
		
		public fncko(nbvjl mode, KeyScheduleType keyScheduleType, krgyz<nksrf> primarySecret, krgyz<fpfaz> primaryKey, krgyz<nksrf> secondarySecret, krgyz<fpfaz> secondaryKey, egwne components, HashingAlgorithmId hashAlgorithm, StandardCipherSuite cipherSuite, krgyz<yhxoa> parent, qizqo context = null)
		{
			if (components == null)
			{
				throw new ArgumentNullException(gp.he(88074));
			}
			
			// A default KeyScheduleType is rejected. Mode, hash algorithm and cipher suite are
			// stored without checks.
			if (keyScheduleType == default(KeyScheduleType))
			{
				throw new ArgumentException(gp.he(57426));
			}
			
			this.mode = mode;
			this.keyScheduleType = keyScheduleType;
			this.primarySecret = primarySecret;
			this.secondarySecret = secondarySecret;
			this.primaryKey = primaryKey;
			this.secondaryKey = secondaryKey;
			this.components = components;
			this.hashAlgorithm = hashAlgorithm;
			this.cipherSuite = cipherSuite;
			this.parent = parent;
			// When no context is passed, a new one is created. In either case DisposeCore disposes
			// it, so a caller-supplied context is disposed along with this object.
			this.context = context ?? new qizqo();
			this.tkoqi = false;
			// Ownership of both primary values starts with this instance. Only sqjss and lailg
			// clear it.
			this.ownsPrimarySecret = this.ownsPrimaryKey = true;
		}
		
		public override krgyz<nksrf> jmuan
		{
			get
			{
				this.ThrowIfDisposed();
				return this.primarySecret;
			}
		}
		
		public override krgyz<fpfaz> hhosb
		{
			get
			{
				this.ThrowIfDisposed();
				return this.primaryKey;
			}
		}
		
		public override krgyz<nksrf> sipyv
		{
			get
			{
				this.ThrowIfDisposed();
				return this.secondarySecret;
			}
		}
		
		public override krgyz<fpfaz> zefqt
		{
			get
			{
				this.ThrowIfDisposed();
				return this.secondaryKey;
			}
		}
		
		/// <summary>
		/// Reads through jmuan, so this property also throws after disposal. It reports wopni of
		/// the primary secret wrapper.
		/// </summary>
		public override bool vgdyd
		{
			get
			{
				krgyz<nksrf> secret = this.jmuan;
				return secret.wopni;
			}
		}
		
		public override bool nmigp
		{
			get
			{
				krgyz<fpfaz> key = this.hhosb;
				return key.wopni;
			}
		}
		
		public override KeyScheduleType lghis
		{
			get
			{
				this.ThrowIfDisposed();
				return this.keyScheduleType;
			}
		}
		
		public override HashingAlgorithmId byucg
		{
			get
			{
				this.ThrowIfDisposed();
				return this.hashAlgorithm;
			}
		}
		
		public override StandardCipherSuite wxemd
		{
			get
			{
				this.ThrowIfDisposed();
				return this.cipherSuite;
			}
		}
		
		public override qizqo vsrxl
		{
			get
			{
				this.ThrowIfDisposed();
				return this.context;
			}
		}
		
		public override egwne qtwau
		{
			get
			{
				this.ThrowIfDisposed();
				return this.components;
			}
		}
		
		public override nbvjl zqwaz
		{
			get
			{
				this.ThrowIfDisposed();
				return this.mode;
			}
		}
		
		public override krgyz<yhxoa> qzogj
		{
			get
			{
				this.ThrowIfDisposed();
				return this.parent;
			}
		}
		
		/// <summary>
		/// The flag is set only after DisposeCore has run, so a second call returns at once and
		/// nothing is released twice.
		/// </summary>
		public override void Dispose()
		{
			if (this.tkoqi)
			{
				return;
			}
			
			this.DisposeCore(true);
			this.tkoqi = true;
		}
		
		public override yhxoa yktcm()
		{
			return this;
		}
		
		/// <summary>
		/// Clears ownership of the primary key only. The primary secret is still released by
		/// Dispose unless lailg is called too.
		/// </summary>
		public override void sqjss()
		{
			this.ownsPrimaryKey = false;
		}
		
		public override void lailg()
		{
			this.ownsPrimarySecret = false;
		}
		
		private void ThrowIfDisposed()
		{
			if (this.tkoqi)
			{
				ytzsi.fybps(this.GetType());
			}
		}
		
		private void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				if (this.ownsPrimarySecret)
				{
					this.primarySecret.mzpuo(secret => secret.Dispose(), () => { });
				}
				
				if (this.ownsPrimaryKey)
				{
					this.primaryKey.mzpuo(key => key.Dispose(), () => { });
				}
				
				// The secondary values, the bundle and the context have no ownership flag and are
				// always released here. The parent is stored but never disposed.
				this.secondarySecret.mzpuo(secret => secret.Dispose(), () => { });
				this.secondaryKey.mzpuo(key => key.Dispose(), () => { });
				this.components.Dispose();
				this.context.Dispose();
			}
		}
		
		/// <summary>
		/// The view shares every value with this instance. Disposing the view leaves those values
		/// alive. Once this instance is disposed, the view's getters throw too, because they call
		/// the getters above.
		/// </summary>
		internal yhxoa bmwvy()
		{
			yhxoa view = new NonOwningView(this);
			return view;
		}
		
		/// <summary>
		/// Every getter and both ownership calls go to inner. yktcm returns inner rather than the
		/// view, so it leads back to the owning object.
		/// </summary>
		private class NonOwningView : yhxoa
		{
			private readonly yhxoa inner;
			
			public NonOwningView(yhxoa inner)
			{
				this.inner = inner;
			}
			
			public override krgyz<nksrf> jmuan
			{
				get
				{
					return this.inner.jmuan;
				}
			}
			
			public override krgyz<fpfaz> hhosb
			{
				get
				{
					return this.inner.hhosb;
				}
			}
			
			public override krgyz<nksrf> sipyv
			{
				get
				{
					return this.inner.sipyv;
				}
			}
			
			public override krgyz<fpfaz> zefqt
			{
				get
				{
					return this.inner.zefqt;
				}
			}
			
			public override bool vgdyd
			{
				get
				{
					return this.inner.vgdyd;
				}
			}
			
			public override bool nmigp
			{
				get
				{
					return this.inner.nmigp;
				}
			}
			
			public override KeyScheduleType lghis
			{
				get
				{
					return this.inner.lghis;
				}
			}
			
			public override HashingAlgorithmId byucg
			{
				get
				{
					return this.inner.byucg;
				}
			}
			
			public override StandardCipherSuite wxemd
			{
				get
				{
					return this.inner.wxemd;
				}
			}
			
			public override qizqo vsrxl
			{
				get
				{
					return this.inner.vsrxl;
				}
			}
			
			public override egwne qtwau
			{
				get
				{
					return this.inner.qtwau;
				}
			}
			
			public override nbvjl zqwaz
			{
				get
				{
					return this.inner.zqwaz;
				}
			}
			
			public override krgyz<yhxoa> qzogj
			{
				get
				{
					return this.inner.qzogj;
				}
			}
			
			/// <summary>
			/// Releases nothing, and the view's own tkoqi flag is never set.
			/// </summary>
			public override void Dispose()
			{
			}
			
			public override yhxoa yktcm()
			{
				return this.inner;
			}
			
			/// <summary>
			/// Forwarded, so giving up ownership through the view changes what the inner instance
			/// disposes.
			/// </summary>
			public override void sqjss()
			{
				this.inner.sqjss();
			}
			
			public override void lailg()
			{
				this.inner.lailg();
			}
		}
	}
}
