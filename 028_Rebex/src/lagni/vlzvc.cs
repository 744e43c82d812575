/*
 * Defines payload objects that write their body into a knhvf writer through cozyn, each carrying a
 * rfmli tag fixed by its subclass constructor. Some can also be rebuilt by reading from a knhvf.
 * zswyo holds gcgzs entries, and each entry writes a name, a second string below version 4, and a
 * psqmi attribute block; mvejh wraps a psqmi alone. The layout of psqmi depends on its version and
 * its flag bits, and ryfmw and the reading constructor must keep their fields in the same order.
 */
using System.Collections.Generic;
#pragma warning disable 1591

namespace lagni
{
	/// <summary>
	/// Base of the payload types: the tag given to the constructor is exposed by qqcfe, and cozyn
	/// appends the type-specific body to the writer.
	/// </summary>
	internal abstract class vlzvc
	{
		public rfmli qqcfe
		{
			get
			{
				return this.vpwot;
			}
		}

		public abstract void cozyn(knhvf aaa);

		private readonly rfmli vpwot;

		public vlzvc(rfmli type)
		{
			this.vpwot = type;
		}
	}

	internal class zjcqd : vlzvc
	{
		private readonly int mxrte;
		private readonly string[] ylbcg;
		private readonly byte[] qslnb;

		public int wlajl
		{
			get
			{
				return this.mxrte;
			}
		}

		/// <summary>
		/// Writes the int, then each extension string in order, with null written as an empty
		/// string; the "supported" marker and byte block follow only when the int is 5 and reserved
		/// bytes were supplied.
		/// </summary>
		public override void cozyn(knhvf aaa)
		{
			aaa.gcewk(this.mxrte);
			foreach (var kdyy in ylbcg)
			{
				if (kdyy == null)
				{
					aaa.urkny("");
				}
				else
				{
					aaa.urkny(kdyy);
				}
			}
			if (this.mxrte == 5 && this.qslnb != null)
			{
				aaa.urkny("supported");
				aaa.ebxxw(this.qslnb);
			}
		}

		public zjcqd(int function, string[] extensions, byte[] reserved)
			: base(rfmli.yebth)
		{
			this.mxrte = function;
			// Extensions come in pairs, so an odd count is rejected before any field is stored.
			if (extensions.Length % 2 != 0) throw new System.ArgumentException("Invalid extensions", "extensions");
			this.ylbcg = extensions;
			this.qslnb = reserved;
		}

		/// <summary>
		/// Reads only the leading int from the stream; the extension array and reserved bytes stay
		/// unset.
		/// </summary>
		public zjcqd(knhvf aaa)
			: base(rfmli.yebth)
		{
			this.mxrte = aaa.slwwt();
		}
	}

	internal class zxkhy : vlzvc
	{
		private readonly string ergnx;
		private readonly byte[] ntsyi;

		public zxkhy(string name, byte[] target)
			: base(rfmli.qpuoc)
		{
			this.ergnx = name;
			this.ntsyi = target;
		}

		/// <summary>
		/// Writes the name string, then the target bytes through tqsqf.
		/// </summary>
		public override void cozyn(knhvf aaa)
		{
			aaa.urkny(this.ergnx);
			aaa.tqsqf(this.ntsyi);
		}
	}

	internal class kbifn : vlzvc
	{
		private readonly ybsdf xskvk;
		private readonly string kmfsx;

		public ybsdf ibmld
		{
			get
			{
				return this.xskvk;
			}
		}

		public string ffvgr
		{
			get
			{
				return this.kmfsx;
			}
		}

		/// <summary>
		/// Writes the status as an int, then the message, then a trailing zero int.
		/// </summary>
		public override void cozyn(knhvf aaa)
		{
			aaa.gcewk((int)this.xskvk);
			aaa.urkny(this.kmfsx);
			aaa.gcewk(0);
		}

		public kbifn(ybsdf status, string message)
			: base(rfmli.sdcvv)
		{
			this.xskvk = status;
			this.kmfsx = message;
		}
	}

	internal class zswyo : vlzvc
	{
		private readonly List<gcgzs> ljith;

		/// <summary>
		/// Writes the count first so a reader knows how many entries follow, then each entry in
		/// list order.
		/// </summary>
		public override void cozyn(knhvf aaa)
		{
			aaa.gcewk(this.ljith.Count);
			for (int sknc = 0; sknc < this.ljith.Count; sknc++)
			{
				this.ljith[sknc].jwkcd(aaa);
			}
		}

		public zswyo(List<gcgzs> entries)
			: base(rfmli.qdtxa)
		{
			this.ljith = entries;
		}

		public zswyo(gcgzs entry)
			: base(rfmli.qdtxa)
		{
			this.ljith = new List<gcgzs>(1);
			this.ljith.Add(entry);
		}

		/// <summary>
		/// Reads a count and then exactly that many entries, passing the version on so each entry
		/// reads the matching layout.
		/// </summary>
		public zswyo(knhvf aaa, int version)
			: base(rfmli.qdtxa)
		{
			var mjhg = aaa.slwwt();
			this.ljith = new List<gcgzs>(mjhg);
			for (int sknc = 0; sknc < mjhg; sknc++)
			{
				var entry = new gcgzs(aaa, version);
				this.ljith.Add(entry);
			}
		}
	}
	internal class mvejh : vlzvc
	{
		private readonly psqmi mpbhw;

		public override void cozyn(knhvf aaa)
		{
			this.mpbhw.ryfmw(aaa);
		}

		public mvejh(psqmi attrs)
			: base(rfmli.nvvpn)
		{
			this.mpbhw = attrs;
		}

		/// <summary>
		/// Reads SshFxpAttrs properties.
		/// </summary>
		public mvejh(knhvf aaa, int version)
			: base(rfmli.nvvpn)
		{
			this.mpbhw = new psqmi(aaa, version);
		}
	}


	/// <summary>
	/// List entry whose version comes either from its attribute block or from a constructor
	/// argument, and which decides whether the second string is present.
	/// </summary>
	internal class gcgzs
	{
		private readonly int qugcd;
		private readonly string hhynm;
		private readonly string joewf;
		private readonly psqmi hexls;

		public void jwkcd(knhvf aaa)
		{
			aaa.urkny(this.hhynm);
			if (this.qugcd < 4)
			{
				aaa.urkny(this.joewf);
			}
			if (this.hexls != null)
			{
				this.hexls.ryfmw(aaa);
			}
			else
			{
				aaa.zuacj(0);
				if (this.qugcd >= 4) aaa.kiydc((byte)5);
			}
		}

		/// <summary>
		/// Example: a 10-character name and a 30-character second string at version 3 give 10 + 48
		/// + 30 = 88; at version 4 the second string is not counted, giving 58.
		/// </summary>
		public int waoke
		{
			get
			{
				// This is a size estimate with a fixed 48 for the attributes, set or not.
				var typb = this.hhynm.Length + 48;
				if (this.qugcd < 4)
				{
					typb += this.joewf.Length;
				}
				return typb;
			}
		}

		public gcgzs(string pvwh, string mgrd, psqmi psoz)
		{
			this.qugcd = psoz.rrvam;
			this.hhynm = pvwh;
			this.joewf = mgrd;
			this.hexls = psoz;
		}

		/// <summary>
		/// Uses the same string for both fields and leaves the attributes null, so jwkcd writes the
		/// empty attribute block.
		/// </summary>
		public gcgzs(int version, string nexq)
		{
			this.qugcd = version;
			this.hhynm = nexq;
			this.joewf = nexq;
		}

		public gcgzs(knhvf aaa, int version)
		{
			this.qugcd = version;
			this.hhynm = aaa.vfwfd();
			// The second string is only read below version 4, before the attributes.
			if (this.qugcd < 4) this.joewf = aaa.vfwfd();
			this.hexls = new psqmi(aaa, version);
		}
	}

	/// <summary>
	/// Attribute block. The flag word in fszki says which fields are present, and the version
	/// chooses between the layout below 4 and the layout from 4 on.
	/// </summary>
	internal class psqmi
	{
		private int rqkup;
		private readonly mxtxi fszki;
		private readonly xrmbb wyqhk;
		private readonly long yhpbp;
		private readonly int hvgxj;
		private readonly int dsxlk;
		private readonly string ucqow;
		private readonly string fuerv;
		private readonly uint oqcam;
		private readonly long wrmoz;
		private readonly int zuirs;
		private readonly long vxuqe;
		private readonly int lvrlw;
		private readonly long lytor;
		private readonly int kbooz;

		/// <summary>
		/// Writes the flag word, then each field only when its flag is set, in a fixed order; the
		/// type byte is written only from version 4.
		/// </summary>
		public void ryfmw(knhvf aaa)
		{
			aaa.zuacj((uint)this.fszki);
			if (this.rqkup >= 4) aaa.kiydc((byte)this.wyqhk);
			if ((this.fszki & mxtxi.bzipm) != 0)
			{
				aaa.swlqj(this.yhpbp);
			}
			if (this.rqkup < 4)
			{
				if ((this.fszki & mxtxi.cagke) != 0)
				{
					aaa.gcewk(this.hvgxj);
					aaa.gcewk(this.dsxlk);
				}
			}
			else
			{
				if ((this.fszki & mxtxi.cxmga) != 0)
				{
					aaa.urkny(ucqow);
					aaa.urkny(fuerv);
				}
			}
			if ((this.fszki & mxtxi.wtrcj) != 0)
			{
				aaa.zuacj(this.oqcam);
			}
			if (this.rqkup < 4)
			{
				if ((this.fszki & mxtxi.tymaz) != 0)
				{
					// The older layout holds 32-bit unsigned times, so the longs are clamped into
					// that range: -5 becomes 0 and 5000000000 becomes 4294967295.
					aaa.zuacj((uint)System.Math.Min(4294967295L, System.Math.Max(0, this.wrmoz)));
					aaa.zuacj((uint)System.Math.Min(4294967295L, System.Math.Max(0, this.lytor)));
				}
			}
			else
			{
				// From version 4 each of the three times is written as a 64-bit value, and its
				// extra int follows only when the pojzs flag is also set.
				if ((this.fszki & mxtxi.tymaz) != 0)
				{
					aaa.swlqj(this.wrmoz);
					if ((this.fszki & mxtxi.pojzs) != 0)
					{
						aaa.gcewk(this.zuirs);
					}
				}
				if ((this.fszki & mxtxi.aqjyn) != 0)
				{
					aaa.swlqj(this.vxuqe);
					if ((this.fszki & mxtxi.pojzs) != 0)
					{
						aaa.gcewk(this.lvrlw);
					}
				}
				if ((this.fszki & mxtxi.syhfn) != 0)
				{
					aaa.swlqj(this.lytor);
					if ((this.fszki & mxtxi.pojzs) != 0)
					{
						aaa.gcewk(this.kbooz);
					}
				}
			}
		}

		public int rrvam
		{
			get
			{
				return this.rqkup;
			}
		}

		public int jbdsi
		{
			get
			{
				// Fixed value; it matches the 48 that waoke adds for an attribute block.
				return 48;
			}
		}

		public psqmi(int version, mxtxi attrs, long size, int uid, int gid, string owner, string group, uint perms, xrmbb atype, System.DateTime atime_, System.DateTime mtime_, System.DateTime ctime_)
		{
			this.rqkup = version;
			// The mask clears bit 0x40 and the top bit 0x80000000 of the caller's flags before
			// they are stored and later written.
			this.fszki = attrs & (mxtxi)0x7fffffbf;
			this.wyqhk = atype;
			this.yhpbp = size;
			this.ucqow = owner;
			this.fuerv = group;
			this.hvgxj = uid;
			this.dsxlk = gid;
			this.oqcam = perms;
			// Each DateTime is split by vahff into a long and an int part; gvgub, jeyep and qvuxg
			// join the parts back through vahff.gbghf.
			this.vxuqe = vahff.jhfoz(atime_);
			this.lvrlw = vahff.sgolc(atime_);
			this.wrmoz = vahff.jhfoz(mtime_);
			this.zuirs = vahff.sgolc(mtime_);
			this.lytor = vahff.jhfoz(ctime_);
			this.kbooz = vahff.sgolc(ctime_);
		}

		public psqmi(knhvf aaa, int version)
		{
			this.rqkup = version;
			this.fszki = (mxtxi)aaa.rijty();
			if (this.rqkup >= 4)
			{
				this.wyqhk = (xrmbb)aaa.nvspc();
			}

			if ((this.fszki & mxtxi.bzipm) != 0)
			{
				this.yhpbp = (long)aaa.toqmo();
			}
			// One flag selects numeric ids below version 4 and another selects owner and group
			// strings from version 4 on.
			if ((this.fszki & (this.rqkup < 4 ? mxtxi.cagke : mxtxi.cxmga)) != 0)
			{
				if (this.rqkup < 4)
				{
					this.hvgxj = aaa.slwwt();
					this.dsxlk = aaa.slwwt();
				}
				else
				{
					this.ucqow = aaa.quhus();
					this.fuerv = aaa.quhus();
				}
			}
			if ((this.fszki & mxtxi.wtrcj) != 0)
			{
				this.oqcam = aaa.rijty();
			}

			if (this.rqkup < 4)
			{
				if ((this.fszki & mxtxi.tymaz) != 0)
				{
					// Below version 4 the times are unsigned 32-bit values widened to long, so
					// they fall between 0 and 4294967295, the same range ryfmw clamps to.
					this.wrmoz = aaa.rijty();
					this.lytor = aaa.rijty();
				}
			}
			else
			{
				if ((this.fszki & mxtxi.tymaz) != 0)
				{
					this.wrmoz = (long)aaa.toqmo();
					if ((this.fszki & mxtxi.pojzs) != 0)
					{
						// The value is capped at 999999999 before the cast, so a larger unsigned
						// value from the stream cannot turn negative as an int.
						this.zuirs = (int)System.Math.Min(aaa.rijty(), 999999999U);
					}
				}
				if ((this.fszki & mxtxi.aqjyn) != 0)
				{
					this.vxuqe = (long)aaa.toqmo();
					if ((this.fszki & mxtxi.pojzs) != 0)
					{
						this.lvrlw = (int)System.Math.Min(aaa.rijty(), 999999999U);
					}
				}
				if ((this.fszki & mxtxi.syhfn) != 0)
				{
					this.lytor = (long)aaa.toqmo();
					if ((this.fszki & mxtxi.pojzs) != 0)
					{
						this.kbooz = (int)System.Math.Min(aaa.rijty(), 999999999U);
					}
				}
				// These two fields are read only to move the reader past them; their values are
				// discarded.
				if ((this.fszki & mxtxi.scitf) != 0)
				{
					aaa.pvkxx();
				}
				if ((this.fszki & mxtxi.vpblu) != 0)
				{
					aaa.rijty();
				}
			}
		}

		public mxtxi nqitk
		{
			get
			{
				return this.fszki;
			}
		}

		public xrmbb uwqsd
		{
			get
			{
				return this.wyqhk;
			}
		}

		public long jvaas
		{
			get
			{
				return this.yhpbp;
			}
		}

		public int mktvk
		{
			get
			{
				return this.hvgxj;
			}
		}

		public int ylikc
		{
			get
			{
				return this.dsxlk;
			}
		}

		public uint kpyvn
		{
			get
			{
				return this.oqcam;
			}
		}

		public System.DateTime gvgub
		{
			get
			{
				return vahff.gbghf(this.vxuqe, this.lvrlw);
			}
		}

		public System.DateTime jeyep
		{
			get
			{
				return vahff.gbghf(this.wrmoz, this.zuirs);
			}
		}

		public System.DateTime qvuxg
		{
			get
			{
				return vahff.gbghf(this.lytor, this.kbooz);
			}
		}
	}
}
