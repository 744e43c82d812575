using System;
using System.Runtime.CompilerServices;
using Rebex;

namespace przdo
{
	/// <summary>
	/// Representing a memory stream pool.
	/// </summary>
	internal class sevtm : gbtnd, IDisposable
	{
		/// <summary>
		/// Size passed to the pool that holds the reusable streams.
		/// </summary>
		public const int aykri = 100;

		/// <summary>
		/// Initializes the StreamPool with the default capacity.
		/// </summary>
		public sevtm()
		{
			streamPool = new kxvke<snwfy>(aykri, CreateStream);
		}

		/// <summary>
		/// Default pool instance.
		/// </summary>
		public static gbtnd uswwk => instance;

		/// <summary>
		/// Singleton.
		/// </summary>
		public static sevtm gricz => instance;

		/// <summary>
		/// Releases the specified stream
		/// </summary>
		public virtual void lybjj(snwfy stream)
		{
			if (stream == null) return;
			// Null is ignored so Dispose paths can release without checking.
			streamPool.aflfg(stream);
		}

		void gbtnd.kusqv(lkhtd stream)
		{
			lybjj((snwfy)stream);
		}

		/// <summary>
		/// Gets a new instance of <see cref="snwfy"/>
		/// </summary>
		public virtual snwfy vfpzn()
		{
			return streamPool.uxjkc();
		}

		/// <summary>
		/// Gets a new instance of <see cref="snwfy"/>
		/// </summary>
		public virtual snwfy wljrb(ArrayView<byte> buffer)
		{
			var stream = streamPool.uxjkc();
			// The pooled stream is wrapped around the given buffer rather than created with it, so
			// no new stream is allocated.
			stream.pvrbq(buffer);
			return stream;
		}

		lkhtd gbtnd.fnqns(ArrayView<byte> buffer)
		{
			return wljrb(buffer);
		}

		/// <summary>
		/// Releases all resources used by this object.
		/// </summary>
		public void Dispose()
		{
			// Read once into a local so the null check and Dispose act on the same reference.
			var pool = streamPool;
			pool?.Dispose();
		}

		/// <summary>
		/// Initialize a new instance of <see cref="PooledStream"/>
		/// </summary>
		private snwfy CreateStream()
		{
			return new PooledStream(this);
		}

		/// <summary>
		/// Represents a MSStream that is poolable
		/// </summary>
		private class PooledStream : snwfy
		{
			private readonly sevtm owner;

			public PooledStream(sevtm pool) : base(ArrayView<byte>.Empty)
			{
				owner = pool;
			}

			/// <summary>
			/// Resets this MSStream and returns it to the pool.
			/// </summary>
			public override void Dispose()
			{
				// Reset comes before returning to the pool so the next user never sees old
				// contents or position.
				jzgab();
				owner.lybjj(this);
			}
		}
		private readonly oqkxd<snwfy> streamPool;

		private static readonly sevtm instance;
		static sevtm()
		{
			// The flag decides at type load which implementation the singleton becomes; it is
			// fixed for the process.
			instance = ovcec.gfmge ? new sevtm() : new ijmry();
		}
	}
}
