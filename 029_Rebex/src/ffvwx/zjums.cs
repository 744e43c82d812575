/*
 * Holds a two-byte alert of content type 21, a level byte then a description byte, built from
 * enums or raw bytes and written out in that order. fekve and syrwu classify the alert from those
 * bytes, and ToString formats it using stsys and nyyic.
 */
using Rebex;
using Rebex.Security.Cryptography;

namespace ffvwx;

internal class zjums : zotxy
{
	private byte alertLevel;

	private byte alertDescription;

	public byte fevmp => alertLevel;

	public byte apqpe => alertDescription;

	/// <summary>
	/// Returns false only when the level is 1 and the description is 0, 42 through 46, 51, 90 or
	/// 100. For example, level 1 with 48 gives true, and level 2 with 0 also gives true.
	/// </summary>
	public bool fekve
	{
		get
		{
			if (alertLevel != 1)
			{
				return true;
			}
			switch (alertDescription)
			{
			case 0:
			case 42:
			case 43:
			case 44:
			case 45:
			case 46:
			case 51:
			case 90:
			case 100:
				return false;
			default:
				return true;
			}
		}
	}

	/// <summary>
	/// Checks only the description, so description 0 counts at any level.
	/// </summary>
	public bool syrwu => alertDescription == 0;

	public override int djpro => 2;

	public override void qyhmt(byte[] p0, int p1)
	{
		p0[p1] = alertLevel;
		p0[p1 + 1] = alertDescription;
	}

	public zjums(klskj level, myckz description)
		: base((lfbte)21)
	{
		alertLevel = (byte)level;
		alertDescription = (byte)description;
	}

	public zjums(byte level, byte description)
		: base((lfbte)21)
	{
		alertLevel = level;
		alertDescription = description;
	}

	/// <summary>
	/// Level vmkzw gets a fixed prefix with no level name; any other level joins stsys's name, a
	/// separator and the description text.
	/// </summary>
	public override string ToString()
	{
		klskj level = (klskj)alertLevel;
		string text = nyyic((myckz)alertDescription);
		if (level == klskj.vmkzw)
		{
			return et.fi(166) + text;
		}
		return stsys(level) + et.fi(169) + text;
	}

	/// <summary>
	/// Level 1 and toebb each have their own string; any other level falls to a shared default.
	/// </summary>
	public static string stsys(klskj p0)
	{
		if ((byte)p0 == 1)
		{
			return et.fi(177);
		}
		if (p0 == klskj.toebb)
		{
			return et.fi(185);
		}
		return et.fi(13636);
	}

	/// <summary>
	/// An unmapped description falls to a default string instead of throwing.
	/// </summary>
	public static string nyyic(myckz p0)
	{
		return p0 switch
		{
			myckz.fsbti => et.fi(67), 
			myckz.bjzvz => et.fi(79), 
			myckz.qqwiq => et.fi(93), 
			myckz.hiqwa => et.fi(110), 
			myckz.jinjb => et.fi(127), 
			myckz.slyui => et.fi(14), 
			myckz.zpoki => et.fi(35), 
			myckz.yidcy => et.fi(48), 
			myckz.bnais => et.fi(368), 
			myckz.hspej => et.fi(256), 
			myckz.kwhkk => et.fi(277), 
			myckz.rgrqx => et.fi(295), 
			myckz.ciacf => et.fi(304), 
			myckz.bwppu => et.fi(337), 
			myckz.dycxf => et.fi(354), 
			myckz.rtysm => et.fi(398), 
			myckz.bbbqi => et.fi(413), 
			myckz.copkm => et.fi(434), 
			myckz.gfhje => et.fi(450), 
			myckz.cqpio => et.fi(461), 
			myckz.ompob => et.fi(484), 
			myckz.mgwfq => et.fi(507), 
			myckz.zuzle => et.fi(440), 
			myckz.tlzaz => et.fi(325), 
			_ => et.fi(1728), 
		};
	}
}
