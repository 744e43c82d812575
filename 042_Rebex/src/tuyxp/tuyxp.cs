/*
 * Reads XML into many different target types through one shared walk, with one small class per
 * target type, each deriving from flwxz. A static factory in each class asks hurtp.uipda for an
 * instance by name. When that returns null, the factory builds one and passes it to hurtp.lbfmr
 * before returning it. Each instance owns one zxrai, made by zxrai.xswwh(null) in its constructor.
 * Its ksuwl override may first call hgvnx, then steps through nodes. It hands each element or
 * attribute node, with the caller's target, to that zxrai's ksuwl, calls hgvnx whenever kyymu is
 * true, and repeats while rjdtl returns true.
 */
using System.Xml;
namespace tuyxp
{
	/// <summary>
	/// Reader bound to target type hvndw. Its work is done in ksuwl, with the inherited zpzhr,
	/// hgvnx, kyymu and rjdtl steering the walk.
	/// </summary>
	internal class rxcxf : flwxz<hvndw>
	{
		/// <summary>
		/// Handles element and attribute nodes for this instance. It is created once and reused for
		/// every node and every ksuwl call.
		/// </summary>
		private zxrai elementReader;
		/// <summary>
		/// Get-or-create by name. A non-null lookup result is returned as is, so the constructor
		/// runs only when uipda yields null for this name.
		/// </summary>
		public static rxcxf guqja(string name)
		{
			rxcxf instance = hurtp.uipda<rxcxf>(name);
			if (instance == null)
			{
				instance = new rxcxf(name);
				// The new instance is handed to lbfmr before being returned, so the caller gets
				// the same reference that was handed over.
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public rxcxf(string name)
			: base(name)
		{
			// xswwh is called with null, and the resulting zxrai is kept for the life of this
			// instance.
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// Returns nothing. Its effect is whatever elementReader does to target, plus the new
		/// position of the reader.
		/// </summary>
		public override void ksuwl(XmlReader reader, hvndw target)
		{
			// When zpzhr reports true, hgvnx is applied once before any node type is read, so the
			// first pass sees the reader as hgvnx left it.
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			// A do-while loop, so the current node is examined before rjdtl is first consulted,
			// even if rjdtl would return false at once.
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				// Only Element and Attribute nodes go to elementReader. Text, whitespace,
				// comments, end tags and other types are not delegated, but they still pass
				// through the kyymu check and the rjdtl step.
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					// The same target reference is passed on unchanged, with the reader at its
					// current node.
					elementReader.ksuwl(reader, target);
				}
				// kyymu is read after every pass, delegated or not, and before rjdtl, so any hgvnx
				// call happens before the loop decides whether to continue.
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	/// <summary>
	/// Same walk as the other flwxz subclasses here, bound to nxbqp. Only the target type and the
	/// factory name azdht differ.
	/// </summary>
	internal class qnjof : flwxz<nxbqp>
	{
		private zxrai elementReader;
		public static qnjof azdht(string name)
		{
			qnjof instance = hurtp.uipda<qnjof>(name);
			if (instance == null)
			{
				instance = new qnjof(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public qnjof(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, nxbqp target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				// nodeType is read once per pass, so the test uses the node the reader was on when
				// the pass began. If elementReader.ksuwl then moves the reader, kyymu and rjdtl
				// act on wherever it was left.
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class vlcpw : flwxz<nzkdi>
	{
		private zxrai elementReader;
		/// <summary>
		/// Returns the vlcpw that uipda finds for the name. Otherwise it builds a fresh one and
		/// passes it to lbfmr before returning it.
		/// </summary>
		public static vlcpw cxmyj(string name)
		{
			vlcpw instance = hurtp.uipda<vlcpw>(name);
			if (instance == null)
			{
				instance = new vlcpw(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public vlcpw(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, nzkdi target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class smjwl : flwxz<bpwpu>
	{
		private zxrai elementReader;
		public static smjwl ugfzd(string name)
		{
			smjwl instance = hurtp.uipda<smjwl>(name);
			if (instance == null)
			{
				instance = new smjwl(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public smjwl(string name)
			: base(name)
		{
			// Assigned after base(name) has run, so flwxz constructor code runs before this field
			// is set.
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, bpwpu target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class hcbpk : flwxz<oforc>
	{
		private zxrai elementReader;
		public static hcbpk ztjkk(string name)
		{
			hcbpk instance = hurtp.uipda<hcbpk>(name);
			if (instance == null)
			{
				instance = new hcbpk(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public hcbpk(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, oforc target)
		{
			// zpzhr is checked once per ksuwl call, not per node. Inside the loop only kyymu
			// decides whether hgvnx runs again.
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class gkqyq : flwxz<gfymb>
	{
		private zxrai elementReader;
		public static gkqyq gkcbc(string name)
		{
			gkqyq instance = hurtp.uipda<gkqyq>(name);
			if (instance == null)
			{
				instance = new gkqyq(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public gkqyq(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, gfymb target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				// Attribute nodes are delegated just like elements, so a reader sitting on an
				// attribute is also handed to elementReader together with the gfymb target.
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class kngxg : flwxz<fuxys>
	{
		/// <summary>
		/// Never reassigned after the constructor, so every ksuwl call on a kngxg reuses one zxrai.
		/// </summary>
		private zxrai elementReader;
		public static kngxg wwcsm(string name)
		{
			kngxg instance = hurtp.uipda<kngxg>(name);
			if (instance == null)
			{
				instance = new kngxg(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public kngxg(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, fuxys target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class aspaw : flwxz<yzggm>
	{
		private zxrai elementReader;
		/// <summary>
		/// Static. It asks hurtp using both the type argument aspaw and the name.
		/// </summary>
		public static aspaw eyqvt(string name)
		{
			aspaw instance = hurtp.uipda<aspaw>(name);
			if (instance == null)
			{
				instance = new aspaw(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public aspaw(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, yzggm target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class brssr : flwxz<xzrix>
	{
		private zxrai elementReader;
		public static brssr qwbem(string name)
		{
			brssr instance = hurtp.uipda<brssr>(name);
			if (instance == null)
			{
				instance = new brssr(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public brssr(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, xzrix target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				// Example: if the passes see Element, Text, Element in turn, elementReader.ksuwl
				// is called twice. The Text pass only runs the kyymu check.
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class mwdnp : flwxz<binky>
	{
		private zxrai elementReader;
		public static mwdnp osabu(string name)
		{
			mwdnp instance = hurtp.uipda<mwdnp>(name);
			if (instance == null)
			{
				instance = new mwdnp(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public mwdnp(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// Override for binky. Exceptions from zpzhr, hgvnx, elementReader.ksuwl or rjdtl are not
		/// caught here and leave the reader wherever it had got to.
		/// </summary>
		public override void ksuwl(XmlReader reader, binky target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	/// <summary>
	/// Bound to ejkzw. Both usipq and the public constructor create instances, but only those made
	/// through usipq are passed to lbfmr.
	/// </summary>
	internal class icejq : flwxz<ejkzw>
	{
		private zxrai elementReader;
		public static icejq usipq(string name)
		{
			icejq instance = hurtp.uipda<icejq>(name);
			if (instance == null)
			{
				instance = new icejq(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public icejq(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, ejkzw target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class vuqwv : flwxz<chrut>
	{
		private zxrai elementReader;
		public static vuqwv iiuum(string name)
		{
			vuqwv instance = hurtp.uipda<vuqwv>(name);
			if (instance == null)
			{
				instance = new vuqwv(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		/// <summary>
		/// Constructing a vuqwv directly bypasses hurtp, so this object is never passed to lbfmr by
		/// this class.
		/// </summary>
		public vuqwv(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, chrut target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class dhpzo : flwxz<vdlpl>
	{
		private zxrai elementReader;
		public static dhpzo slxpv(string name)
		{
			dhpzo instance = hurtp.uipda<dhpzo>(name);
			if (instance == null)
			{
				instance = new dhpzo(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public dhpzo(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, vdlpl target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				// If kyymu stays true, hgvnx runs once per pass. Over n passes that is up to n
				// calls, plus the possible call before the loop.
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class gqetw : flwxz<akksw>
	{
		private zxrai elementReader;
		public static gqetw kprzo(string name)
		{
			gqetw instance = hurtp.uipda<gqetw>(name);
			if (instance == null)
			{
				instance = new gqetw(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public gqetw(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// Override for akksw. If no Element or Attribute node is met before rjdtl returns false,
		/// target is never passed anywhere and stays as the caller gave it.
		/// </summary>
		public override void ksuwl(XmlReader reader, akksw target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class edgfh : flwxz<sfuih>
	{
		private zxrai elementReader;
		/// <summary>
		/// For sfuih targets, the name goes to the uipda lookup and, when a new instance is needed,
		/// to the flwxz base constructor.
		/// </summary>
		public static edgfh wrmlt(string name)
		{
			edgfh instance = hurtp.uipda<edgfh>(name);
			if (instance == null)
			{
				instance = new edgfh(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public edgfh(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, sfuih target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class rcpxw : flwxz<znvxf>
	{
		private zxrai elementReader;
		public static rcpxw jlgzx(string name)
		{
			rcpxw instance = hurtp.uipda<rcpxw>(name);
			if (instance == null)
			{
				instance = new rcpxw(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public rcpxw(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// For znvxf targets. The reader is shared between this loop and elementReader, so the
		/// position each call leaves becomes the start of the next step.
		/// </summary>
		public override void ksuwl(XmlReader reader, znvxf target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class rcnwn : flwxz<gnotj>
	{
		private zxrai elementReader;
		public static rcnwn luyed(string name)
		{
			rcnwn instance = hurtp.uipda<rcnwn>(name);
			if (instance == null)
			{
				instance = new rcnwn(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public rcnwn(string name)
			: base(name)
		{
			// xswwh receives null here as in every class in this namespace. The gnotj type is not
			// passed to it.
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, gnotj target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class jzpmx : flwxz<mfozm>
	{
		private zxrai elementReader;
		public static jzpmx qpwrt(string name)
		{
			jzpmx instance = hurtp.uipda<jzpmx>(name);
			if (instance == null)
			{
				instance = new jzpmx(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public jzpmx(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, mfozm target)
		{
			// zpzhr and rjdtl are given the reader, whereas kyymu is read without any argument.
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class cykxs : flwxz<pfqsq>
	{
		private zxrai elementReader;
		public static cykxs rveww(string name)
		{
			cykxs instance = hurtp.uipda<cykxs>(name);
			if (instance == null)
			{
				instance = new cykxs(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public cykxs(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// For pfqsq. There is no early exit, so the method ends only when rjdtl returns false or a
		/// call throws.
		/// </summary>
		public override void ksuwl(XmlReader reader, pfqsq target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class yzdsr : flwxz<gkcqy>
	{
		private zxrai elementReader;
		/// <summary>
		/// Never returns null. It returns either uipda's non-null result or a newly constructed
		/// yzdsr.
		/// </summary>
		public static yzdsr aqapd(string name)
		{
			yzdsr instance = hurtp.uipda<yzdsr>(name);
			if (instance == null)
			{
				instance = new yzdsr(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public yzdsr(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, gkcqy target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class weabc : flwxz<koduu>
	{
		private zxrai elementReader;
		public static weabc hhshs(string name)
		{
			weabc instance = hurtp.uipda<weabc>(name);
			if (instance == null)
			{
				instance = new weabc(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public weabc(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, koduu target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				// EndElement, Text, Whitespace and similar nodes fall through to the kyymu check.
				// For koduu targets, only elements and attributes lead to elementReader calls.
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	/// <summary>
	/// Bound to kiiuq. It adds no fields beyond elementReader, so the only per-instance state
	/// beyond what flwxz holds is that one zxrai.
	/// </summary>
	internal class gpykf : flwxz<kiiuq>
	{
		private zxrai elementReader;
		public static gpykf mmswl(string name)
		{
			gpykf instance = hurtp.uipda<gpykf>(name);
			if (instance == null)
			{
				instance = new gpykf(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public gpykf(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, kiiuq target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class bsofs : flwxz<bccsw>
	{
		private zxrai elementReader;
		public static bsofs vruon(string name)
		{
			bsofs instance = hurtp.uipda<bsofs>(name);
			if (instance == null)
			{
				instance = new bsofs(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public bsofs(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// Override for bccsw. Each pass runs in a fixed order: node-type read, optional
		/// delegation, kyymu check, then rjdtl, whose result alone decides whether another pass
		/// follows.
		/// </summary>
		public override void ksuwl(XmlReader reader, bccsw target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class etimd : flwxz<dsqbf>
	{
		private zxrai elementReader;
		public static etimd dblhf(string name)
		{
			etimd instance = hurtp.uipda<etimd>(name);
			if (instance == null)
			{
				instance = new etimd(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public etimd(string name)
			: base(name)
		{
			// Runs once per etimd object, so two etimd instances each get their own zxrai from a
			// separate xswwh(null) call.
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, dsqbf target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class ncebq : flwxz<bdzpx>
	{
		private zxrai elementReader;
		public static ncebq ccepk(string name)
		{
			ncebq instance = hurtp.uipda<ncebq>(name);
			if (instance == null)
			{
				instance = new ncebq(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public ncebq(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, bdzpx target)
		{
			if (zpzhr(reader))
			{
				// For bdzpx, this hgvnx call comes before the first node-type read. If it moves
				// the reader, the node the caller left it on is not the first one tested.
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class lbjwt : flwxz<cppix>
	{
		private zxrai elementReader;
		/// <summary>
		/// On the create path, the new lbjwt is built with the same name string that was looked up.
		/// </summary>
		public static lbjwt cgfdy(string name)
		{
			lbjwt instance = hurtp.uipda<lbjwt>(name);
			if (instance == null)
			{
				instance = new lbjwt(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public lbjwt(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, cppix target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class qxreo : flwxz<xrrmw>
	{
		private zxrai elementReader;
		public static qxreo xfugj(string name)
		{
			qxreo instance = hurtp.uipda<qxreo>(name);
			if (instance == null)
			{
				instance = new qxreo(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public qxreo(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// Example for xrrmw: suppose zpzhr and kyymu are false throughout and the passes see
		/// Attribute, Element, Text. That gives two elementReader.ksuwl calls and no hgvnx calls.
		/// </summary>
		public override void ksuwl(XmlReader reader, xrrmw target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class bmafh : flwxz<xwumu>
	{
		private zxrai elementReader;
		public static bmafh cnzmj(string name)
		{
			bmafh instance = hurtp.uipda<bmafh>(name);
			if (instance == null)
			{
				instance = new bmafh(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public bmafh(string name)
			: base(name)
		{
			// Each bmafh holds its own zxrai, and since the field is private, no code outside this
			// class reaches it.
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, xwumu target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class wmuze : flwxz<jniea>
	{
		private zxrai elementReader;
		public static wmuze xkhjd(string name)
		{
			wmuze instance = hurtp.uipda<wmuze>(name);
			if (instance == null)
			{
				instance = new wmuze(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public wmuze(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		/// <summary>
		/// Override for jniea. Reading stops as soon as rjdtl returns false, even in a pass where
		/// hgvnx has just run.
		/// </summary>
		public override void ksuwl(XmlReader reader, jniea target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class axiwg : flwxz<yqqbx>
	{
		private zxrai elementReader;
		/// <summary>
		/// Returns an axiwg for yqqbx targets. The lookup is tried first, and a new instance is
		/// built and handed to lbfmr only when uipda yields null.
		/// </summary>
		public static axiwg wcolz(string name)
		{
			axiwg instance = hurtp.uipda<axiwg>(name);
			if (instance == null)
			{
				instance = new axiwg(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public axiwg(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, yqqbx target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class uqair : flwxz<embqg>
	{
		private zxrai elementReader;
		public static uqair bocww(string name)
		{
			uqair instance = hurtp.uipda<uqair>(name);
			if (instance == null)
			{
				instance = new uqair(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public uqair(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, embqg target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				// For embqg, neither the name nor the namespace of the node is checked here, so
				// any element or attribute is handed on.
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	internal class rfvzl : flwxz<akixk>
	{
		private zxrai elementReader;
		public static rfvzl eauid(string name)
		{
			rfvzl instance = hurtp.uipda<rfvzl>(name);
			if (instance == null)
			{
				instance = new rfvzl(name);
				// lbfmr receives the instance after its constructor has finished, so elementReader
				// is already set when it is handed over.
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public rfvzl(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, akixk target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
	/// <summary>
	/// Bound to lvpun. Each class carries its own copy of the walk and none calls another's ksuwl,
	/// so a change to the walk has to be made in every class.
	/// </summary>
	internal class apnvt : flwxz<lvpun>
	{
		private zxrai elementReader;
		public static apnvt woyor(string name)
		{
			apnvt instance = hurtp.uipda<apnvt>(name);
			if (instance == null)
			{
				instance = new apnvt(name);
				hurtp.lbfmr(instance);
			}
			return instance;
		}
		public apnvt(string name)
			: base(name)
		{
			elementReader = zxrai.xswwh(null);
		}
		public override void ksuwl(XmlReader reader, lvpun target)
		{
			if (zpzhr(reader))
			{
				hgvnx(reader);
			}
			do
			{
				XmlNodeType nodeType = reader.NodeType;
				if ((nodeType == XmlNodeType.Element || nodeType == XmlNodeType.Attribute) ? true : false)
				{
					elementReader.ksuwl(reader, target);
				}
				if (kyymu)
				{
					hgvnx(reader);
				}
			}
			while (rjdtl(reader));
		}
	}
}
