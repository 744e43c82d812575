/*
 * Base for per-end handshake trackers. It stores the connection end, a hello message, a reply
 * message and a completion flag. Subclasses feed messages through dvhfe and derive tsjqz from
 * them. ogrkd runs zwzqm once, then marks the tracker completed and clears both messages. ygiso is
 * true only while the tracker is not completed and tsjqz has a value.
 */
namespace przdo
{
	internal abstract class lwnxf
	{
		private nbvjl connectionEnd;

		private krgyz<hrwgf> helloMessage;

		private krgyz<hrwgf> replyMessage;

		private bool completed;

		public nbvjl pnvox
		{
			get
			{
				return connectionEnd;
			}
			private set
			{
				connectionEnd = value;
			}
		}

		public krgyz<hrwgf> mzwlo
		{
			get
			{
				return helloMessage;
			}
			set
			{
				helloMessage = value;
			}
		}

		public krgyz<hrwgf> ocofr
		{
			get
			{
				return replyMessage;
			}
			set
			{
				replyMessage = value;
			}
		}

		public bool ygiso
		{
			get
			{
				if (kdtod)
				{
					return false;
				}
				return tsjqz.wopni;
			}
		}

		public bool kdtod
		{
			get
			{
				return completed;
			}
			private set
			{
				completed = value;
			}
		}

		public abstract krgyz<yyybm> tsjqz { get; }

		protected lwnxf(nbvjl p0)
		{
			if (p0 == 0)
			{
				throw new System.ArgumentException(gp.he(62712));
			}
			pnvox = p0;
			jymvl();
		}

		public void jymvl()
		{
			mzwlo = krgyz<hrwgf>.snfsr;
			ocofr = krgyz<hrwgf>.snfsr;
		}

		public abstract void dvhfe(hrwgf p0);

		protected abstract wsiwv zwzqm(aplef p0);

		/// <summary>
		/// zwzqm reads the stored messages, so jymvl must run after it, not before.
		/// </summary>
		public wsiwv ogrkd(aplef p0)
		{
			wsiwv result = zwzqm(p0);
			kdtod = true;
			jymvl();
			return result;
		}

		/// <summary>
		/// Any end other than mwctj, including akpmb, yields a gcygw, which always registers itself
		/// as mhzau.
		/// </summary>
		public static lwnxf etgwi(nbvjl p0)
		{
			if (p0 == nbvjl.mwctj)
			{
				return new tooqv();
			}
			return new gcygw();
		}
	}
}
