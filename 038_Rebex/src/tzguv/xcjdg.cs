namespace tzguv;

public class xcjdg : xlbgj
{
	private xyhcm extensionOid;

	private hilpt criticalFlag;

	private bzbqi extensionValue;

	private byte[] valueCopy;

	public string ayxbv => extensionOid.tjnat.xtwrs;

	public bool acrau
	{
		get
		{
			// A missing critical element reads as false.
			if (criticalFlag == null)
			{
				return false;
			}
			return criticalFlag.ibjtv();
		}
	}

	public byte[] bsbdb
	{
		get
		{
			// The clone is made once and cached, so every call returns the same array, and changes
			// to it do not reach extensionValue.
			if (valueCopy == null)
			{
				valueCopy = (byte[])extensionValue.egvkl.Clone();
			}
			return valueCopy;
		}
	}

	public xcjdg(string oid, bool critical, byte[] value)
		: this(new wizuq(oid), critical, value)
	{
	}

	internal xcjdg(wizuq oid, bool critical, byte[] value)
	{
		extensionOid = new xyhcm(oid);
		// A false flag stays null, so wgofq writes only the OID and the value.
		if (critical)
		{
			criticalFlag = new hilpt(critical);
		}
		extensionValue = new bzbqi(value);
	}

	internal xcjdg()
	{
	}

	public static xcjdg enuip(bool critical, params string[] usages)
	{
		ghhtu usageList = new ghhtu();
		foreach (string usage in usages)
		{
			xyhcm usageOid = new xyhcm(usage);
			usageList.Add(usageOid);
		}
		return new xcjdg(new wizuq("2.5.29.37"), critical, nlmwj.iuimf(usageList));
	}

	public static xcjdg obsnm(syagz usage)
	{
		return gfyik(usage, true);
	}

	public static xcjdg gfyik(syagz usage, bool critical)
	{
		xhvib bits = EncodeKeyUsage(usage);
		return new xcjdg(new wizuq("2.5.29.15"), critical, bits.nanrs());
	}

	/// <summary>
	/// value keeps the low 16 bits. bitCount is set by the last flag in this order that is present.
	/// If melip and cvvrs are set, bitCount is 3, giving one byte with 5 unused bits. If agsxb is
	/// set, bitCount is 9, giving two bytes, low byte first, with 7 unused bits. If no flag is set,
	/// the result is one byte with 8 unused bits.
	/// </summary>
	private static xhvib EncodeKeyUsage(syagz usage)
	{
		int value = (int)usage & 0xFFFF;
		int bitCount = 0;
		if ((usage & syagz.pggbz) != 0)
		{
			bitCount = 1;
		}
		if ((usage & syagz.melip) != 0)
		{
			bitCount = 2;
		}
		if ((usage & syagz.cvvrs) != 0)
		{
			bitCount = 3;
		}
		if ((usage & syagz.bnojt) != 0)
		{
			bitCount = 4;
		}
		if ((usage & syagz.jzcdg) != 0)
		{
			bitCount = 5;
		}
		if ((usage & syagz.ptxgp) != 0)
		{
			bitCount = 6;
		}
		if ((usage & syagz.nlhkb) != 0)
		{
			bitCount = 7;
		}
		if ((usage & syagz.ekvpc) != 0)
		{
			bitCount = 8;
		}
		if ((usage & syagz.agsxb) != 0)
		{
			bitCount = 9;
		}
		if (bitCount <= 8)
		{
			return new xhvib(new byte[1] { (byte)value }, 8 - bitCount);
		}
		return new xhvib(new byte[2]
		{
			(byte)(value & 0xFF),
			(byte)((value >> 8) & 0xFF)
		}, 16 - bitCount);
	}

	internal static syagz xrtyb(xcjdg extension)
	{
		if (extension == null || extension.bsbdb == null)
		{
			// A missing extension or value gives all nine flags combined.
			return syagz.pggbz | syagz.melip | syagz.cvvrs | syagz.bnojt | syagz.jzcdg | syagz.ptxgp | syagz.nlhkb | syagz.ekvpc | syagz.agsxb;
		}
		xhvib bits = new xhvib();
		tsujt.oofeq(bits, extension.bsbdb);
		return (syagz)bits.gedtd();
	}

	void xlbgj.nilog(xkjxt tag, bool constructed, int index)
	{
		tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
	}

	xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
	{
		// Index 0 is the OID. Index 1 is the critical flag when its tag is qmmtb, otherwise the
		// value. Index 2 is the value only if the value is not yet set. Any other child, and a
		// second value, returns null.
		switch (index)
		{
		case 0:
			extensionOid = new xyhcm();
			return extensionOid;
		case 1:
			if (tag == xkjxt.qmmtb)
			{
				criticalFlag = new hilpt();
				return criticalFlag;
			}
			extensionValue = new bzbqi();
			return extensionValue;
		case 2:
			if (extensionValue != null)
			{
				return null;
			}
			extensionValue = new bzbqi();
			return extensionValue;
		default:
			return null;
		}
	}

	void xlbgj.bgiyw(byte[] buffer, int offset, int count)
	{
	}

	void xlbgj.hkgcg()
	{
	}

	void xlbgj.wgofq(nlmwj writer)
	{
		// The children are written in the order OID, critical flag, value.
		if (criticalFlag != null)
		{
			writer.bybgd(new xlbgj[] { extensionOid, criticalFlag, extensionValue });
		}
		else
		{
			writer.bybgd(new xlbgj[] { extensionOid, extensionValue });
		}
	}
}
