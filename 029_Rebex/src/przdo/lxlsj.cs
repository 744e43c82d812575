/*
 * Models a two-byte alert record sent under record type 21, holding a level byte and a description
 * byte. cqehq writes the level first and the description second. bjinm and gtdjh classify the
 * alert by these bytes. ToString builds text from lpkak for the level and rcibt for the
 * description, and both get their strings from gp.he.
 */
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// TLS alert message.
	/// </summary>
	internal class lxlsj : acrum
	{
		private byte level;
		private byte description;

		/// <summary>
		/// Gets level of this alert.
		/// </summary>
		public byte btaol => level;

		/// <summary>
		/// Gets description of this alert.
		/// </summary>
		public byte ilkuz => description;

		/// <summary>
		/// Gets whether this Alert is fatal or encapsulates a fatal condidion.
		/// </summary>
		public bool bjinm
		{
			get
			{
				// Any level other than 1 counts as fatal. At level 1, descriptions 0, 42 through
				// 46, 51, 90 and 100 are non-fatal and every other value is fatal. For example,
				// level 1 with description 44 returns false, while level 1 with description 20
				// returns true.
				if (level != 1)
				{
					return true;
				}
				uint num = description;
				// The unsigned subtraction wraps values below 42 to large numbers, so one
				// comparison covers exactly 42 to 46.
				if (num == 0u || (uint)(num - 42u) <= 4u)
				{
					return false;
				}
				switch (num)
				{
					case 51:
					case 90:
					case 100:
						break;
					default:
						return true;
				}
				return false;
			}
		}

		public bool gtdjh
		{
			get
			{
				// True only for description 0, whatever the level.
				return description == 0;
			}
		}

		public override int annko
		{
			get
			{
				return 2;
			}
		}

		public override void cqehq(byte[] buffer, int offset)
		{
			// The level goes before the description, which matches annko of 2; the buffer must
			// have two bytes free from offset.
			buffer[offset] = level;
			buffer[offset + 1] = description;
		}

		public lxlsj(xyjpo alertLevel, qgxwh alertDescription)
		  : base((ssyyk)21)
		{
			level = (byte)alertLevel;
			description = (byte)alertDescription;
		}

		/// <summary>
		/// This overload keeps the raw bytes, so level and description may match no member of xyjpo
		/// or qgxwh; lpkak and rcibt then return their fallback strings.
		/// </summary>
		public lxlsj(byte alertLevel, byte alertDescription)
		  : base((ssyyk)21)
		{
			level = alertLevel;
			description = alertDescription;
		}

		public override string ToString()
		{
			qgxwh code = (qgxwh)description;
			// For level ygzrh a separate prefix is used instead of combining lpkak's text with the
			// separator.
			if ((xyjpo)level == xyjpo.ygzrh)
			{
				return gp.he(56695) + lxlsj.rcibt(code);
			}
			return lpkak((xyjpo)level) + gp.he(56654) + lxlsj.rcibt(code);
		}

		public static string lpkak(xyjpo alertLevel)
		{
			if (alertLevel == xyjpo.yliem)
			{
				return gp.he(56670);
			}
			if (alertLevel == xyjpo.ygzrh)
			{
				return gp.he(56646);
			}
			// Levels other than yliem and ygzrh get a generic string rather than an exception.
			return gp.he(160);
		}

		/// <summary>
		/// Gets a short description of the specified <see cref="T:przdo.qgxwh" />.
		/// </summary>
		/// <param name="alertDescription">Alert description to get description of.</param>
		/// <returns>
		/// A string containing a short description of the specified <see cref="T:przdo.qgxwh" />.
		/// </returns>
		public static string rcibt(qgxwh alertDescription)
		{
			switch (alertDescription)
			{
				case qgxwh.cmzcn:
					return gp.he(53928);
				case 0:
					return gp.he(56660);
				case qgxwh.pptcd:
					return gp.he(53946);
				case qgxwh.obsxv:
					return gp.he(53871);
				case qgxwh.twosg:
					return gp.he(53999);
				case qgxwh.jxthr:
					return gp.he(54004);
				case qgxwh.aclkt:
					return gp.he(53903);
				case qgxwh.kguyt:
					return gp.he(53912);
				case qgxwh.pawpg:
					return gp.he(53957);
				case qgxwh.igfbq:
					return gp.he(53979);
				case qgxwh.qhdad:
					return gp.he(54182);
				case qgxwh.frcuj:
					return gp.he(54203);
				case qgxwh.wkwuw:
					return gp.he(54149);
				case qgxwh.nlbzj:
					return gp.he(54165);
				case qgxwh.djlzp:
					return gp.he(53802);
				case qgxwh.mogxk:
					return gp.he(53809);
				case qgxwh.pnthn:
					return gp.he(53788);
				case qgxwh.ukhxr:
					return gp.he(53882);
				case qgxwh.kjjjn:
					return gp.he(53835);
				case qgxwh.zwjhs:
					return gp.he(53853);
				case qgxwh.qsyfd:
					return gp.he(53842);
				case qgxwh.domep:
					return gp.he(54242);
				case qgxwh.oyxnn:
					return gp.he(54256);
				case qgxwh.ljphr:
					return gp.he(54213);
				// Descriptions with no listed case, such as raw bytes from the byte constructor,
				// get a fallback string.
				default:
					return gp.he(54229);
			}
		}
	}
}
