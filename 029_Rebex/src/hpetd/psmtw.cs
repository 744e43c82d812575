/*
 * Exception carrying a status of type fymuf and an integer error code, both stored in the Data
 * dictionary under fixed keys rather than in fields. Setting the status also sets crexi to a
 * category through UpdateCategory. The SocketException constructors take the message and the
 * numeric code from difnd. When no status is passed, they derive one through GetStatus.
 */
using System;
using System.Net.Sockets;

namespace hpetd
{
	public class psmtw : uxdmg
	{
		private const string ProxyStatusName = "ProxyStatus";
		private const string ErrorCodeName = "ErrorCode";
		public fymuf moqnv
		{
			get
			{
				object value;

				// A missing or differently typed entry reads as gwako.
				value = Data["e570f9ed897d4e65969154b24588cef2"];
				if (value is fymuf)
					return (fymuf) value;
				else
					return fymuf.gwako;
			}
			set
			{
				Data["e570f9ed897d4e65969154b24588cef2"] = value;
				UpdateCategory();
			}
		}

		public int ubgip
		{
			get
			{
				object value;
				
				// A missing entry reads as 0, which is what the constructors without a code leave.
				value = Data["04005ced322e4254a8d8aaf734fed88c"];
				if (value is int)
					return (int) value;
				else
					return 0;
			}
			set
			{
				Data["04005ced322e4254a8d8aaf734fed88c"] = value;
			}
		}

		internal psmtw(string p0, fymuf p1, int p2, System.Exception p3) : base(p0, p3)
		{
			moqnv = p1;
			ubgip = p2;
		}

		internal psmtw(string p0, fymuf p1, int p2) : base(p0)
		{
			moqnv = p1;
			ubgip = p2;
		}

		public psmtw(string p0, fymuf p1) : base(p0)
		{
			moqnv = p1;
		}

		public psmtw(string p0, fymuf p1, System.Exception p2) : base(p0, p2)
		{
			moqnv = p1;
		}

		/// <summary>
		/// The chained constructor sets the status first; the code is stored afterwards.
		/// </summary>
		public psmtw(SocketException p0) : this(difnd.ssgyn(p0), GetStatus(p0), p0)
		{
			ubgip = difnd.rqocy(p0);
		}

		internal psmtw(SocketException p0, fymuf p1) : this(difnd.ssgyn(p0), p1, p0)
		{
			ubgip = difnd.rqocy(p0);
		}

		private static fymuf GetStatus(SocketException exception)
		{
			int errorCode;
			errorCode = difnd.rqocy(exception);
			// The listed codes map to cqwbx, gfngp or fgtnj; every other code maps to saufk.
			switch (errorCode)
			{
				case 10051:
				case 10060:
				case 10061:
				case 10064:
				case 10065:
					return fymuf.cqwbx;
				case 10053:
				    return fymuf.gfngp;
				case 10057:
				    return fymuf.fgtnj;
				default:
				    return fymuf.saufk;
			}
		}

		public static string lgbzq(SocketException p0)
		{
			return difnd.ssgyn(p0);
		}

		private void UpdateCategory()
		{
			fymuf status = moqnv;
			cujjt category;
			// gwako and any status not listed here both map to xkvyj.
			switch (status)
			{
				case fymuf.cqwbx:
				case fymuf.fgtnj:
					category = cujjt.xgwvt;
					break;
				case fymuf.gfngp:
					category = cujjt.ugoeg;
					break;
				case fymuf.saufk:
					category = cujjt.chgoh;
					break;
				case fymuf.ueobp:
				case fymuf.wspdg:
					category = cujjt.ivmkn;
					break;
				case fymuf.qyahl:
					category = cujjt.dqwud;
					break;
				case fymuf.eturg:
				case fymuf.ucxyn:
					category = cujjt.dopls;
					break;
				case fymuf.gwako:
					category = cujjt.xkvyj;
					break;
				case fymuf.ifhrm:
					category = cujjt.bbnnr;
					break;
				case fymuf.nnkzr:
					category = cujjt.yhypm;
					break;
				default:
					category = cujjt.xkvyj;
					break;
			}
			crexi = category;
		}
	}
}
