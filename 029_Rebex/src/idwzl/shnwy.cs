/*
 * Extends cwljs with an optional overrides object. Each overridden property returns the value from
 * overrides once one is set, and the base value otherwise. fxrwt, vktng and bxolz normalize a
 * timeout and rebuild overrides through swypv. When overrides already exists, swypv is applied to
 * it, so earlier settings carry forward.
 */
using System;
using idwzl;

namespace idwzl
{
	internal class shnwy : cwljs
	{
		private cwljs overrides;

		public override TimeSpan lktgz
		{
			get
			{
				if (overrides != null)
				{
					return overrides.lktgz;
				}
				return base.lktgz;
			}
		}

		public override TimeSpan mhssr
		{
			get
			{
				if (overrides != null)
				{
					return overrides.mhssr;
				}
				return base.mhssr;
			}
		}

		public override TimeSpan lnsqh
		{
			get
			{
				if (overrides != null)
				{
					return overrides.lnsqh;
				}
				return base.lnsqh;
			}
		}

		public override int ivydk
		{
			get
			{
				if (overrides != null)
				{
					return overrides.ivydk;
				}
				return base.ivydk;
			}
		}

		/// <summary>
		/// oyawf turns non-positive values into -1. For example, 0 becomes -1, while 5000 stays
		/// 5000.
		/// </summary>
		public int xdrqi
		{
			get
			{
				if (overrides != null)
				{
					return oyawf(overrides.ivydk);
				}
				return oyawf(ivydk);
			}
		}

		public override int tiabq
		{
			get
			{
				if (overrides != null)
				{
					return overrides.tiabq;
				}
				return base.tiabq;
			}
		}

		public int wogxe
		{
			get
			{
				if (overrides != null)
				{
					return oyawf(overrides.tiabq);
				}
				return oyawf(base.tiabq);
			}
		}

		public override int xjbyz
		{
			get
			{
				if (overrides != null)
				{
					return overrides.xjbyz;
				}
				return base.xjbyz;
			}
		}

		public shnwy(TimeSpan p0, TimeSpan p1, TimeSpan p2)
			: base(p0, p1, p2)
		{
		}

		public shnwy(TimeSpan p0, TimeSpan p1)
			: base(p0, p1)
		{
		}

		public shnwy(int p0, int p1, int p2)
			: base(p0, p1, p2)
		{
		}

		public shnwy(int p0, int p1)
			: base(p0, p1)
		{
		}

		public shnwy(TimeSpan p0)
			: base(p0)
		{
		}

		public shnwy(int p0)
			: base(p0)
		{
		}

		public void fxrwt(int timeout)
		{
			int num = NormalizeTimeout(timeout);
			// fxrwt passes the same value as both of the first two swypv arguments. vktng and
			// bxolz each set only one of them and pass null for the others.
			overrides = ((overrides == null) ? swypv(num, num, null) : overrides.swypv(num, num, null));
		}

		public void vktng(int timeout)
		{
			int num = NormalizeTimeout(timeout);
			overrides = ((overrides == null) ? swypv(num, null, null) : overrides.swypv(num, null, null));
		}

		public void bxolz(int timeout)
		{
			int num = NormalizeTimeout(timeout);
			overrides = ((overrides == null) ? swypv(null, num, null) : overrides.swypv(null, num, null));
		}

		/// <summary>
		/// Values below -1 throw. -1 and 0 become -1. Values from 1 to 999 are raised to 1000, so
		/// 250 becomes 1000. Values of 1000 and above pass through unchanged.
		/// </summary>
		private static int NormalizeTimeout(int value)
		{
			if (value < -1)
			{
				throw zezvl.qwuoi("value", value, "Timeout is out of range of valid values.");
			}
			if (value <= 0)
			{
				return -1;
			}
			if (value >= 1000)
			{
				return value;
			}
			return 1000;
		}

		public static int oyawf(int value)
		{
			if (value > 0)
			{
				return value;
			}
			return -1;
		}
	}
}
