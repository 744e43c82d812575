/*
 * Carries queued early-data items and can hand itself to a connection. Both constructors pass
 * lkgss.czipm to the base and start with an empty list, and its nprrd members return fixed values.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace aymjo
{
	internal class tstln : drqqt, nprrd, axrrb
	{
		/// <summary>
		/// Callers read and add items through eiadi, which returns this same list rather than a
		/// copy.
		/// </summary>
		private readonly List<jdgku> earlyDataItems;

		public tstln(lpinh<byte> data, int initialValue, long initialLimit, CancellationTokenSource cancellationSource) : base(lkgss.czipm, data, initialValue, initialLimit, cancellationSource)
		{
			this.earlyDataItems = new List<jdgku>();
		}

		public tstln(lpinh<byte> data, neldj<int> limit, int initialValue, int initialLimit, CancellationToken cancellationToken, CancellationTokenSource cancellationSource) : base(lkgss.czipm, data, limit, initialValue, (long)initialLimit, cancellationToken, cancellationSource, -1)
		{
			this.earlyDataItems = new List<jdgku>();
		}

		Task axrrb.totmq(wbvuu connection)
		{
			// Passes itself to the connection, which then handles it through ckyaq.
			return connection.ckyaq(this);
		}

		drqqt nprrd.jnfdr
		{
			get
			{
				return this;
			}
		}

		trrpt nprrd.mgrlh
		{
			get
			{
				return trrpt.uodsb;
			}
		}

		jqpqm nprrd.zqbir
		{
			get
			{
				// Like the other nprrd members, this returns a fixed value, here null.
				return null;
			}
		}

		bool nprrd.zhegw
		{
			get
			{
				return false;
			}
		}

		lpinh<byte> nprrd.ypmql
		{
			get
			{
				return lpinh<byte>.qhpnk;
			}
		}

		public List<jdgku> eiadi
		{
			get
			{
				return this.earlyDataItems;
			}
		}
	}
}
