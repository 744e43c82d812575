/*
 * Abstract base that collects two handshake messages for one endpoint role and then produces a
 * hftyj result. Subclasses decide through kenhk which incoming messages fill dhalc and nfqzt, and
 * supply fvrpd and fuidp. Callers feed messages, check ojypd, then call buetw once, which marks
 * the instance finished and clears both slots.
 */
using System;
using Rebex;

namespace briletia
{
	internal abstract class ikeln
	{
		private wolqs role;

		private oyrcz<gzzfl> firstMessage;

		private oyrcz<gzzfl> secondMessage;

		private bool finished;

		protected ikeln(wolqs endPointRole)
		{
			// A zero role is rejected, since cdxeh and subclasses need a concrete role.
			if (endPointRole == 0)
			{
				throw new ArgumentException(fb.fq(35072));
			}
			evdbn = endPointRole;
			zuelv();
		}

		public abstract oyrcz<owjdb> fvrpd { get; }

		public wolqs evdbn
		{
			get
			{
				return role;
			}
			private set
			{
				role = value;
			}
		}

		public oyrcz<gzzfl> dhalc
		{
			get
			{
				return firstMessage;
			}
			set
			{
				firstMessage = value;
			}
		}

		public oyrcz<gzzfl> nfqzt
		{
			get
			{
				return secondMessage;
			}
			set
			{
				secondMessage = value;
			}
		}

		/// <summary>
		/// False once finished, even if fvrpd still reports a value.
		/// </summary>
		public bool ojypd
		{
			get
			{
				if (xuaqm)
				{
					return false;
				}
				return fvrpd.lnbhc;
			}
		}

		public bool xuaqm
		{
			get
			{
				return finished;
			}
			private set
			{
				finished = value;
			}
		}

		public abstract void kenhk(gzzfl message);

		protected abstract hftyj fuidp(fqdnw context);

		public void zuelv()
		{
			dhalc = oyrcz<gzzfl>.fjkmq;
			nfqzt = oyrcz<gzzfl>.fjkmq;
		}

		/// <summary>
		/// fuidp runs before the slots are cleared because subclasses read dhalc and nfqzt inside
		/// it.
		/// </summary>
		public hftyj buetw(fqdnw context)
		{
			hftyj result = fuidp(context);
			xuaqm = true;
			zuelv();
			return result;
		}

		/// <summary>
		/// Only qxovm yields uqoug; every other role, zero included, gets lhqum.
		/// </summary>
		public static ikeln cdxeh(wolqs endPointRole)
		{
			if (endPointRole != wolqs.qxovm)
			{
				return new lhqum();
			}
			return new uqoug();
		}
	}
}
