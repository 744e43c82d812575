/*
 * An exception type that records why a connection ended: a reason value, whether the other side
 * reported it, a status, and codes derived from these, all stored in Exception.Data under fixed
 * keys. Getters read those entries back and fall back to defaults when an entry is missing or has
 * another type. BuildMessage and GetReasonCode turn a reason into message text and a code string,
 * using the numeric value for reasons they do not list. A message prefix is kept in a field
 * instead, and kodtw joins it with Message.
 */
using System;
using System.Globalization;
using enwne;

namespace enwne
{
	public partial class ozmbr : itlcg
	{
		/// <summary>
		/// An unlisted reason gets text formatted with its numeric value. The result combines a
		/// remote-or-local text, the reason text and the description.
		/// </summary>
		private static string BuildMessage(qdxzs p0, bool p1, string p2)
		{
			string text;
			switch (p0)
			{
			case qdxzs.spanj:
				text = ez.fo(326);
				break;
			case qdxzs.hbign:
				text = ez.fo(294);
				break;
			case qdxzs.tqtdm:
				text = ez.fo(278);
				break;
			case qdxzs.awzib:
				text = ez.fo(269);
				break;
			case qdxzs.zqqrc:
				text = ez.fo(483);
				break;
			case qdxzs.utzgg:
				text = ez.fo(468);
				break;
			case qdxzs.seokq:
				text = ez.fo(461);
				break;
			case qdxzs.qmvpx:
				text = ez.fo(427);
				break;
			case qdxzs.ambfg:
				text = ez.fo(386);
				break;
			case qdxzs.shzqf:
				text = ez.fo(629);
				break;
			case qdxzs.lpqwm:
				text = ez.fo(592);
				break;
			case qdxzs.awwci:
				text = ez.fo(582);
				break;
			case qdxzs.ochba:
				text = ez.fo(553);
				break;
			case qdxzs.ughft:
				text = ez.fo(756);
				break;
			default:
				text = jbjzr.bofje(ez.fo(745), (int)p0);
				break;
			}
			return jbjzr.todfu(ez.fo(733), p1 ? ez.fo(640) : ez.fo(666), text, p2);
		}

		internal ozmbr(qdxzs reason, bool remote, string description) : this(reason, remote, ozmbr.BuildMessage(reason, remote, description), null)
		{
		}

		internal ozmbr(qdxzs reason, string message) : this(reason, false, message, null)
		{
		}

		internal ozmbr(qdxzs reason, string message, Exception inner) : this(reason, false, message, inner)
		{
		}

		internal ozmbr(rafqv status, string message) : this(message, null, status)
		{
		}

		/// <summary>
		/// Copies the status, remote flag and reason from e and keeps e as the inner exception. The
		/// message includes e's prefix because it comes from kodtw.
		/// </summary>
		internal ozmbr(ozmbr e) : base(e.kodtw(), e)
		{
			this.StoreStatus(e.qvkiy, e.lpxnx, e.nyrpu, e);
		}

		public ozmbr() : this(null, null)
		{
		}

		public ozmbr(string message) : this(message, null)
		{
		}

		public ozmbr(string message, Exception inner) : this(message, inner, rafqv.kswkk)
		{
		}

		public rafqv qvkiy
		{
			get
			{
				object obj = base.Data[ez.fo(371)];
				rafqv result;
				if (obj is rafqv)
				{
					result = (rafqv)obj;
				}
				else
				{
					result = rafqv.kswkk;
				}
				return result;
			}
		}

		/// <summary>
		/// Maps the status to a category, where some statuses share one (kqfne with ucqph, ftamd
		/// with docjo). It then stores the status, reason, remote flag, category, the reason as an
		/// invariant decimal string, and its reason code. If the inner exception is also an ozmbr
		/// with a non-null fmgln, that value is carried over.
		/// </summary>
		private void StoreStatus(rafqv p0, bool p1, qdxzs p2, Exception p3)
		{
			qmfgj qmfgj;
			switch (p0)
			{
			case rafqv.kswkk:
				qmfgj = qmfgj.cgyos;
				break;
			case rafqv.ftamd:
				qmfgj = qmfgj.ecsin;
				break;
			case rafqv.pboig:
				qmfgj = qmfgj.bmhpa;
				break;
			case rafqv.kqfne:
				qmfgj = qmfgj.lcqvx;
				break;
			case rafqv.ucqph:
				qmfgj = qmfgj.lcqvx;
				break;
			case rafqv.huocs:
				qmfgj = qmfgj.tpxus;
				break;
			case rafqv.logju:
				qmfgj = qmfgj.npwji;
				break;
			case rafqv.docjo:
				qmfgj = qmfgj.ecsin;
				break;
			default:
				qmfgj = qmfgj.cgyos;
				break;
			}
			base.Data[ez.fo(371)] = p0;
			base.Data[ez.fo(381)] = p2;
			base.Data[ez.fo(359)] = p1;
			base.Data[ez.fo(24878)] = qmfgj;
			base.Data[ez.fo(24855)] = ((int)p2).ToString(CultureInfo.InvariantCulture);
			base.Data[ez.fo(24834)] = ozmbr.GetReasonCode(p2);
			ozmbr ozmbr = p3 as ozmbr;
			if (ozmbr != null)
			{
				string text = ozmbr.fmgln;
				if (text != null)
				{
					this.fmgln = text;
				}
			}
		}

		internal bool lpxnx
		{
			get
			{
				object obj = base.Data[ez.fo(359)];
				bool result;
				if (obj is bool)
				{
					result = (bool)obj;
				}
				else
				{
					result = false;
				}
				return result;
			}
		}

		internal qdxzs nyrpu
		{
			get
			{
				object obj = base.Data[ez.fo(381)];
				qdxzs result;
				if (obj is qdxzs)
				{
					result = (qdxzs)obj;
				}
				else
				{
					result = qdxzs.pgjxj;
				}
				return result;
			}
		}

		/// <summary>
		/// True when the reason was reported remotely, or when the reason has any value other than
		/// zero.
		/// </summary>
		internal bool xzfwn
		{
			get
			{
				return this.lpxnx || this.nyrpu != 0;
			}
		}

		internal string fmgln
		{
			get
			{
				return base.Data[ez.fo(337)] as string;
			}
			set
			{
				base.Data[ez.fo(337)] = value;
			}
		}

		public cucsl fxjdy()
		{
			return base.Data[ez.fo(344)] as cucsl;
		}

		internal void ivvgt(cucsl p0)
		{
			base.Data[ez.fo(344)] = p0;
		}

		internal string vhhoc
		{
			get
			{
				return this.messagePrefix;
			}
			set
			{
				this.messagePrefix = value;
			}
		}

		/// <summary>
		/// With no prefix, Message is returned unchanged; otherwise the prefix and Message are
		/// combined through jbjzr.bofje.
		/// </summary>
		internal string kodtw()
		{
			string text = this.messagePrefix;
			string result;
			if (text == null)
			{
				result = Message;
			}
			else
			{
				result = jbjzr.bofje(text, Message);
			}
			return result;
		}

		/// <summary>
		/// An unlisted reason returns its numeric value as an invariant decimal string; for
		/// example, an unlisted reason with value 42 gives "42".
		/// </summary>
		private static string GetReasonCode(qdxzs p0)
		{
			switch (p0)
			{
			case qdxzs.ioisf:
				return ez.fo(649);
			case qdxzs.pgjxj:
				return ez.fo(881);
			case qdxzs.spanj:
				return ez.fo(893);
			case qdxzs.hbign:
				return ez.fo(853);
			case qdxzs.tqtdm:
				return ez.fo(835);
			case qdxzs.jwink:
				return ez.fo(821);
			case qdxzs.awzib:
				return ez.fo(828);
			case qdxzs.zqqrc:
				return ez.fo(807);
			case qdxzs.utzgg:
				return ez.fo(790);
			case qdxzs.seokq:
				return ez.fo(778);
			case qdxzs.qmvpx:
				return ez.fo(998);
			case qdxzs.ambfg:
				return ez.fo(989);
			case qdxzs.shzqf:
				return ez.fo(970);
			case qdxzs.lpqwm:
				return ez.fo(930);
			case qdxzs.awwci:
				return ez.fo(919);
			case qdxzs.ochba:
				return ez.fo(3189);
			case qdxzs.ughft:
				return ez.fo(3160);
			default:
				return ((int)p0).ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Not stored in Data and marked NonSerialized, so the prefix is lost when the exception is
		/// serialized.
		/// </summary>
		[NonSerialized]
		private string messagePrefix;
	}
}
