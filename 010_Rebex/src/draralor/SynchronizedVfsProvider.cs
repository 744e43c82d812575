/*
 * Serializes access to the wrapped provider. Every override except yevym takes a lock on one
 * private object per instance and forwards to the base implementation inside it. As a result, two
 * threads calling through the same wrapper never run these base calls at once. The lock is
 * reentrant per thread, so a base call that comes back into another override on the same thread
 * does not block itself. Members not overridden here run without this lock.
 */
using Rebex.IO.FileSystem;
using System.Collections.Generic;

namespace draralor
{
	internal class SynchronizedVfsProvider : cstck
	{
		public SynchronizedVfsProvider(mhcfz vfsProvider) : base(
			vfsProvider)
		{
			// One lock object per wrapper instance, so separate wrappers around the same provider
			// do not exclude each other.
			syncRoot = new object();
		}

		public override dhzpv agfus
		{
			// Property reads are locked too, so they cannot interleave with a locked operation in
			// progress.
			get { lock (syncRoot) { return base.agfus; } }
		}

		public override string lcjlf
		{
			get { lock (syncRoot) { return base.lcjlf; } }
		}

		public override mjaeq fvsyz(mjaeq p0, mjaeq p1)
		{
			lock (syncRoot)
			{
				return base.fvsyz(p0, p1);
			}
		}

		public override mjaeq tpbco(dxtkw p0, mjaeq p1)
		{
			lock (syncRoot)
			{
				return base.tpbco(p0, p1);
			}
		}

		public override mjaeq rqbum(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.rqbum(p0);
			}
		}

		public override TNode lovxb<TNode>(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.lovxb<TNode>(p0);
			}
		}

		public override mjaeq jfksa(mjaeq p0, mjaeq p1)
		{
			lock (syncRoot)
			{
				return base.jfksa(p0, p1);
			}
		}

		public override mjaeq gpujf(mjaeq p0, dxtkw p1)
		{
			lock (syncRoot)
			{
				return base.gpujf(p0, p1);
			}
		}

		public override mjaeq dosdi(dxtkw p0, mjaeq p1)
		{
			lock (syncRoot)
			{
				return base.dosdi(p0, p1);
			}
		}

		public override dxtkw hwogm(mjaeq p0)
		{
			lock (syncRoot)
			{
				return base.hwogm(p0);
			}
		}

		public override mjaeq zlays(mjaeq p0)
		{
			lock (syncRoot)
			{
				return base.zlays(p0);
			}
		}

		public override mjaeq dvsxl(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.dvsxl(p0);
			}
		}

		public override bool whecn(mjaeq p0)
		{
			lock (syncRoot)
			{
				return base.whecn(p0);
			}
		}

		public override bool nvocv(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.nvocv(p0);
			}
		}

		public override IEnumerable<TNode> mrfpq<TNode>(mjaeq p0, NodeType p1 = NodeType.Unknown)
		{
			lock (syncRoot)
			{
				// The lock covers only the call that returns the sequence; if the sequence is
				// produced lazily, the caller enumerates it after the lock is released.
				return base.mrfpq<TNode>(p0, p1);
			}
		}

		public override IEnumerable<TNode> swbfh<TNode>(dxtkw p0, NodeType p1 = NodeType.Unknown)
		{
			lock (syncRoot)
			{
				return base.swbfh<TNode>(p0, p1);
			}
		}

		public override NodeAttributes otxfh(mjaeq p0)
		{
			lock (syncRoot)
			{
				return base.otxfh(p0);
			}
		}

		public override NodeAttributes axdpc(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.axdpc(p0);
			}
		}

		public override NodeTimeInfo myesz(mjaeq p0)
		{
			lock (syncRoot)
			{
				return base.myesz(p0);
			}
		}

		public override NodeTimeInfo cjaqb(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.cjaqb(p0);
			}
		}

		public override long aiilx(mjaeq p0)
		{
			lock (syncRoot)
			{
				return base.aiilx(p0);
			}
		}

		public override long adzqy(dxtkw p0)
		{
			lock (syncRoot)
			{
				return base.adzqy(p0);
			}
		}

		public override IEnumerable<mjaeq> oedyl(IEnumerable<dxtkw> p0)
		{
			lock (syncRoot)
			{
				// The same limit applies here: only building the result sequence is locked, not
				// its later enumeration.
				return base.oedyl(p0);
			}
		}

		public override IEnumerable<TNode> sntuj<TNode>(IEnumerable<dxtkw> p0)
		{
			lock (syncRoot)
			{
				return base.sntuj<TNode>(p0);
			}
		}

		public override T nvsmb<T>(object p0, string p1)
		{
			lock (syncRoot)
			{
				return base.nvsmb<T>(p0, p1);
			}
		}

		public override NodeContent wmzwf(mjaeq p0, NodeContentParameters p1)
		{
			lock (syncRoot)
			{
				// Only obtaining the NodeContent is locked; any later use of it happens outside
				// the lock.
				return base.wmzwf(p0, p1);
			}
		}

		public override NodeContent wqnyg(dxtkw p0, NodeContentParameters p1)
		{
			lock (syncRoot)
			{
				return base.wqnyg(p0, p1);
			}
		}

		public override arifr ltbav()
		{
			lock (syncRoot)
			{
				return base.ltbav();
			}
		}

		public override arifr trqzn(string p0, arifr p1, rppwj p2)
		{
			lock (syncRoot)
			{
				return base.trqzn(p0, p1, p2);
			}
		}

		public override xnque gunyl(string p0, arifr p1, rppwj p2)
		{
			lock (syncRoot)
			{
				return base.gunyl(p0, p1, p2);
			}
		}

		public override xupth oaadk(string p0, arifr p1, rppwj p2)
		{
			lock (syncRoot)
			{
				return base.oaadk(p0, p1, p2);
			}
		}

		public override mjaeq qbcbc(mjaeq p0, mjaeq p1)
		{
			lock (syncRoot)
			{
				return base.qbcbc(p0, p1);
			}
		}

		public override mjaeq vagwu(dxtkw p0, dxtkw p1)
		{
			lock (syncRoot)
			{
				return base.vagwu(p0, p1);
			}
		}

		public override mjaeq asukq(mjaeq p0, dxtkw p1)
		{
			lock (syncRoot)
			{
				return base.asukq(p0, p1);
			}
		}

		public override mjaeq rqyxv(dxtkw p0, mjaeq p1)
		{
			lock (syncRoot)
			{
				return base.rqyxv(p0, p1);
			}
		}

		public override void vwolc(mhcfz p0)
		{
			lock (syncRoot)
			{
				// vwolc runs under the same lock, so it cannot overlap any other locked call on
				// this wrapper.
				base.vwolc(p0);
			}
		}

		public override mhcfz yevym(mhcfz p0)
		{
			// Not locked: it only calls mxqfd and builds a new wrapper around p0, which gets its
			// own lock object rather than sharing syncRoot.
			mxqfd();
			return new SynchronizedVfsProvider(p0);
		}

		public override mjaeq ljqhx(mjaeq p0, string p1)
		{
			lock (syncRoot)
			{
				return base.ljqhx(p0, p1);
			}
		}

		public override mjaeq xpayb(dxtkw p0, string p1)
		{
			lock (syncRoot)
			{
				return base.xpayb(p0, p1);
			}
		}

		public override mjaeq luhmi(mjaeq p0, NodeAttributes p1)
		{
			lock (syncRoot)
			{
				return base.luhmi(p0, p1);
			}
		}

		public override mjaeq faejy(dxtkw p0, NodeAttributes p1)
		{
			lock (syncRoot)
			{
				return base.faejy(p0, p1);
			}
		}

		public override mjaeq wiqxe(mjaeq p0, NodeTimeInfo p1)
		{
			lock (syncRoot)
			{
				return base.wiqxe(p0, p1);
			}
		}

		public override mjaeq aqbzi(dxtkw p0, NodeTimeInfo p1)
		{
			lock (syncRoot)
			{
				return base.aqbzi(p0, p1);
			}
		}

		public override void qudog<T>(object p0, string p1, T p2)
		{
			lock (syncRoot)
			{
				// qudog and nvsmb share the same lock, so through this wrapper they never run at
				// the same time.
				base.qudog<T>(p0, p1, p2);
			}
		}

		public override mjaeq qrwne(mjaeq p0, NodeContent p1)
		{
			lock (syncRoot)
			{
				return base.qrwne(p0, p1);
			}
		}

		public override mjaeq iynxi(dxtkw p0, NodeContent p1)
		{
			lock (syncRoot)
			{
				return base.iynxi(p0, p1);
			}
		}

		/// <summary>
		/// Private and created in the constructor, so only this class's overrides lock on it;
		/// outside code cannot take it to widen a critical section.
		/// </summary>
		private readonly object syncRoot;
	}
}
