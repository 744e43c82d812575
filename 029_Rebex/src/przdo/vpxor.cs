/*
 * Event arguments that carry a tbikc, a string and a non-null oclel to a handler, which records
 * its decision in uxlqz through the public methods.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace przdo
{
	public class vpxor : EventArgs
	{
		private tbikc csboi;

		private string wjlzu;

		private oclel cnoty;

		private hkqkm fqqnw;

		private waaeh? bgbsf;

		public tbikc luiyh
		{
			get
			{
				return csboi;
			}
			private set
			{
				csboi = value;
			}
		}

		public string fmwsr
		{
			get
			{
				return wjlzu;
			}
			private set
			{
				wjlzu = value;
			}
		}

		public oclel oznhz
		{
			get
			{
				return cnoty;
			}
			private set
			{
				cnoty = value;
			}
		}

		/// <summary>
		/// oznhz is non-null after construction, so this only reads ahoxv.
		/// </summary>
		public vvfjp ywtir => oznhz.ahoxv;

		public hkqkm zrfbf
		{
			get
			{
				return fqqnw;
			}
			internal set
			{
				fqqnw = value;
			}
		}

		protected waaeh? uxlqz
		{
			get
			{
				return bgbsf;
			}
			private set
			{
				bgbsf = value;
			}
		}

		public void vcvau()
		{
			// Sets ukngg only when no decision has been recorded yet, so it never overrides an
			// earlier one.
			if (!uxlqz.HasValue)
			{
				uxlqz = waaeh.ukngg;
			}
		}

		public void wewnc()
		{
			lbabb(waaeh.caisj);
		}

		public void lbabb(waaeh p0)
		{
			// ukngg is left to vcvau, and passing it here throws.
			if (p0 == waaeh.ukngg)
			{
				throw khwxb.sirmd(dsoxy.ofets(55345), p0, dsoxy.ofets(55304));
			}
			uxlqz = p0;
		}

		public void mtaar(ValidationStatus p0)
		{
			// A zero status is rejected; any other status is converted by nmqlw.zlkop.
			if (p0 == 0)
			{
				throw khwxb.sirmd(dsoxy.ofets(55314), p0, dsoxy.ofets(55401));
			}
			uxlqz = nmqlw.zlkop(p0);
		}

		/// <summary>
		/// p1 may be null; only p0 and p2 are checked.
		/// </summary>
		protected vpxor(tbikc p0, string p1, oclel p2)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(dsoxy.ofets(27698));
			}
			if (p2 == null)
			{
				throw new ArgumentNullException(dsoxy.ofets(55411));
			}
			luiyh = p0;
			fmwsr = p1;
			oznhz = p2;
		}
	}
}
