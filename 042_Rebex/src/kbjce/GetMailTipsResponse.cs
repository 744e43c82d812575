/*
 * Defines one XML reader class per target type, and every class has the same three parts: a static
 * get-or-create factory that uses the myiju registry, a constructor that builds an ozjcl content
 * reader with ozjcl.cdxdf(null), and an lwnzi override that walks the XmlReader. In lwnzi, lywuf
 * runs first if ljgvc returns true. The loop then passes each Element or Attribute node, together
 * with the target, to the content reader. It also calls lywuf whenever lnsxv is set, and keeps
 * going while zhohr returns true. The classes differ only in their own type, the factory's name
 * and the sbhcu type argument, which sets the type of target. Only the static factory adds an
 * instance to the registry; the constructor on its own does not.
 */
using System;
using System.Xml;

namespace kbjce
{
	/// <summary>
	/// Reads into a pansw target; the sbhcu type argument sets the type that lwnzi receives as
	/// target.
	/// </summary>
	internal class lcvig : sbhcu<pansw>
	{
		/// <summary>
		/// Built once in the constructor and reused by every lwnzi call on this instance, so all
		/// pansw content goes through the same ozjcl object.
		/// </summary>
		ozjcl contentReader;

		/// <summary>
		/// Get-or-create: looks the name up through myiju and constructs and registers a new lcvig
		/// only when that lookup returns null.
		/// </summary>
		public static lcvig myjdl(string name)
		{
			lcvig m_obj = myiju.gmwmv<lcvig>(name);
			if (m_obj == null)
			{
				// wshrf is called right after construction so that a later gmwmv lookup by this
				// name can return this instance instead of building another.
				m_obj = new lcvig(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		/// <summary>
		/// The name goes unchanged to the sbhcu base; calling this constructor directly skips the
		/// registry step that myjdl performs.
		/// </summary>
		public lcvig(string name) : base(name)
		{
			// cdxdf is given null here, and the reader it returns is kept for the lifetime of this
			// instance.
			this.contentReader = ozjcl.cdxdf(null);
		}

		/// <summary>
		/// Drives the reader over its current content and forwards the relevant nodes to
		/// contentReader, which fills target.
		/// </summary>
		public override void lwnzi(XmlReader reader, pansw target)
		{
			// When ljgvc is true, lywuf runs once before any node is examined, so the loop starts
			// from wherever that call leaves the reader.
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			// This is a do-while, so the current node is inspected at least once even if zhohr
			// would return false straight away.
			do
			{
				// Only Element and Attribute nodes are forwarded; text, whitespace, end tags and
				// any other node type go straight on to the lnsxv check without reaching
				// contentReader.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				// lnsxv is read again on every pass, so lywuf can run on some iterations and not
				// on others.
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Uses the same reading scheme as lcvig, but for an xeksd target; bbtlu is its get-or-create
	/// factory, keyed by name.
	/// </summary>
	internal class vcbjv : sbhcu<xeksd>
	{
		ozjcl contentReader;

		public static vcbjv bbtlu(string name)
		{
			vcbjv m_obj = myiju.gmwmv<vcbjv>(name);
			if (m_obj == null)
			{
				m_obj = new vcbjv(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public vcbjv(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		/// <summary>
		/// Every Element or Attribute node reached before zhohr returns false goes to contentReader
		/// with the same xeksd target, so several nodes can add to one object.
		/// </summary>
		public override void lwnzi(XmlReader reader, xeksd target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for walpd targets, built the same way as lcvig, with ggogr as the factory.
	/// </summary>
	internal class cwhjs : sbhcu<walpd>
	{
		ozjcl contentReader;

		public static cwhjs ggogr(string name)
		{
			// If no cwhjs is found under this name, one is constructed, registered and returned;
			// otherwise the found instance is returned unchanged.
			cwhjs m_obj = myiju.gmwmv<cwhjs>(name);
			if (m_obj == null)
			{
				m_obj = new cwhjs(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public cwhjs(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, walpd target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles ymowd targets; apart from the target type and the kiklr factory name, it matches
	/// lcvig line for line.
	/// </summary>
	internal class ggorn : sbhcu<ymowd>
	{
		ozjcl contentReader;

		public static ggorn kiklr(string name)
		{
			ggorn m_obj = myiju.gmwmv<ggorn>(name);
			if (m_obj == null)
			{
				m_obj = new ggorn(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ggorn(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, ymowd target)
		{
			// ljgvc decides only whether lywuf runs before the loop; the loop itself runs in
			// either case.
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for izasv targets obtained through hbouk, which returns the registered instance when
	/// myiju already holds one for the name.
	/// </summary>
	internal class pljtc : sbhcu<izasv>
	{
		ozjcl contentReader;

		public static pljtc hbouk(string name)
		{
			pljtc m_obj = myiju.gmwmv<pljtc>(name);
			if (m_obj == null)
			{
				m_obj = new pljtc(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public pljtc(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, izasv target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				// An Attribute node is forwarded exactly like an Element node; nothing here
				// handles it separately.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles cxqrr targets; zwnjy is the factory.
	/// </summary>
	internal class xoeyf : sbhcu<cxqrr>
	{
		ozjcl contentReader;

		public static xoeyf zwnjy(string name)
		{
			xoeyf m_obj = myiju.gmwmv<xoeyf>(name);
			if (m_obj == null)
			{
				m_obj = new xoeyf(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public xoeyf(string name) : base(name)
		{
			// Each instance gets its own ozjcl from cdxdf(null), so two xoeyf objects never share
			// a content reader through this field.
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, cxqrr target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for ktxni targets, created and registered through npmfl.
	/// </summary>
	internal class uocec : sbhcu<ktxni>
	{
		ozjcl contentReader;

		public static uocec npmfl(string name)
		{
			uocec m_obj = myiju.gmwmv<uocec>(name);
			if (m_obj == null)
			{
				m_obj = new uocec(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public uocec(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, ktxni target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				// lywuf runs after any forwarding for the current node, so when both conditions
				// hold, the node reaches contentReader first.
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles ynivw targets with the shared loop; shkcr is its get-or-create entry point.
	/// </summary>
	internal class lzqnt : sbhcu<ynivw>
	{
		ozjcl contentReader;

		public static lzqnt shkcr(string name)
		{
			lzqnt m_obj = myiju.gmwmv<lzqnt>(name);
			if (m_obj == null)
			{
				m_obj = new lzqnt(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public lzqnt(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, ynivw target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			// Only zhohr decides when the loop ends; neither the node type nor lnsxv stops it.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for vlsux targets, obtained through mlkrc.
	/// </summary>
	internal class shfel : sbhcu<vlsux>
	{
		ozjcl contentReader;

		public static shfel mlkrc(string name)
		{
			shfel m_obj = myiju.gmwmv<shfel>(name);
			if (m_obj == null)
			{
				m_obj = new shfel(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public shfel(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, vlsux target)
		{
			// The ljgvc check happens once per lwnzi call, not once per iteration.
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles qsnay targets; wwecj either returns the registered instance or builds and registers
	/// a new one.
	/// </summary>
	internal class khvdb : sbhcu<qsnay>
	{
		ozjcl contentReader;

		public static khvdb wwecj(string name)
		{
			khvdb m_obj = myiju.gmwmv<khvdb>(name);
			if (m_obj == null)
			{
				m_obj = new khvdb(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public khvdb(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, qsnay target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				// A node that is neither an Element nor an Attribute is not passed on; control
				// moves straight to the lnsxv check.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for ulqyc targets; vsclu is the factory.
	/// </summary>
	internal class fxgom : sbhcu<ulqyc>
	{
		ozjcl contentReader;

		public static fxgom vsclu(string name)
		{
			fxgom m_obj = myiju.gmwmv<fxgom>(name);
			if (m_obj == null)
			{
				m_obj = new fxgom(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public fxgom(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		/// <summary>
		/// target is never read or changed directly in this method; all filling happens inside
		/// contentReader.lwnzi.
		/// </summary>
		public override void lwnzi(XmlReader reader, ulqyc target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles junhq targets through irnhi, using the same loop as lcvig.
	/// </summary>
	internal class romqe : sbhcu<junhq>
	{
		ozjcl contentReader;

		public static romqe irnhi(string name)
		{
			romqe m_obj = myiju.gmwmv<romqe>(name);
			if (m_obj == null)
			{
				// Reached only when gmwmv returned null; the new romqe is registered before it is
				// returned, so the caller gets the object that was just registered.
				m_obj = new romqe(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public romqe(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, junhq target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for azzmi targets, obtained with gxzuv.
	/// </summary>
	internal class tohkw : sbhcu<azzmi>
	{
		ozjcl contentReader;

		public static tohkw gxzuv(string name)
		{
			tohkw m_obj = myiju.gmwmv<tohkw>(name);
			if (m_obj == null)
			{
				m_obj = new tohkw(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public tohkw(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, azzmi target)
		{
			// Example: if ljgvc returns true and lnsxv is also set on the first pass, lywuf is
			// called twice before zhohr is consulted for the first time.
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles hsghm targets; wmhmx is its factory.
	/// </summary>
	internal class chkkb : sbhcu<hsghm>
	{
		ozjcl contentReader;

		public static chkkb wmhmx(string name)
		{
			chkkb m_obj = myiju.gmwmv<chkkb>(name);
			if (m_obj == null)
			{
				m_obj = new chkkb(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public chkkb(string name) : base(name)
		{
			// null is passed as is, and whatever cdxdf builds from it is shared by all lwnzi calls
			// on this chkkb.
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, hsghm target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for nzvoa targets, obtained via wzmew.
	/// </summary>
	internal class gxxgy : sbhcu<nzvoa>
	{
		ozjcl contentReader;

		public static gxxgy wzmew(string name)
		{
			gxxgy m_obj = myiju.gmwmv<gxxgy>(name);
			if (m_obj == null)
			{
				m_obj = new gxxgy(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public gxxgy(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, nzvoa target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The same contentReader instance serves every forwarded node, so any state it
					// keeps carries from one node to the next and across calls.
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles uknta targets; qpxon returns the registered reader for a name or registers a new
	/// one.
	/// </summary>
	internal class kkqmy : sbhcu<uknta>
	{
		ozjcl contentReader;

		public static kkqmy qpxon(string name)
		{
			kkqmy m_obj = myiju.gmwmv<kkqmy>(name);
			if (m_obj == null)
			{
				m_obj = new kkqmy(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public kkqmy(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		/// <summary>
		/// No exception is caught here, so a failure in contentReader or in the base helpers leaves
		/// target holding whatever had been written before it.
		/// </summary>
		public override void lwnzi(XmlReader reader, uknta target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for qzxcu targets, created through bhqta.
	/// </summary>
	internal class ebtlj : sbhcu<qzxcu>
	{
		ozjcl contentReader;

		public static ebtlj bhqta(string name)
		{
			ebtlj m_obj = myiju.gmwmv<ebtlj>(name);
			if (m_obj == null)
			{
				m_obj = new ebtlj(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ebtlj(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, qzxcu target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			// Example: if zhohr returns true twice and then false, the body runs three times, once
			// before the first check and once after each true result.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles dapoc targets; eniuo is the factory.
	/// </summary>
	internal class ncgby : sbhcu<dapoc>
	{
		ozjcl contentReader;

		public static ncgby eniuo(string name)
		{
			ncgby m_obj = myiju.gmwmv<ncgby>(name);
			if (m_obj == null)
			{
				m_obj = new ncgby(name);
				// Registering right after construction lets the next eniuo call with this name be
				// served by gmwmv.
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ncgby(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, dapoc target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for zdhcn targets, obtained through fguvj.
	/// </summary>
	internal class cxitn : sbhcu<zdhcn>
	{
		ozjcl contentReader;

		public static cxitn fguvj(string name)
		{
			cxitn m_obj = myiju.gmwmv<cxitn>(name);
			if (m_obj == null)
			{
				m_obj = new cxitn(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public cxitn(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, zdhcn target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			// The loop body and exit test are the same as in every other class in this file; only
			// the target type changes.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles nxhqc targets; crgql is its get-or-create method.
	/// </summary>
	internal class owffz : sbhcu<nxhqc>
	{
		ozjcl contentReader;

		public static owffz crgql(string name)
		{
			owffz m_obj = myiju.gmwmv<owffz>(name);
			if (m_obj == null)
			{
				m_obj = new owffz(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public owffz(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, nxhqc target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				// The test looks only at NodeType, so an Element is forwarded whatever its name or
				// namespace; any choice based on names is left to contentReader.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for qkgre targets, created via jhmvq.
	/// </summary>
	internal class edenm : sbhcu<qkgre>
	{
		ozjcl contentReader;

		public static edenm jhmvq(string name)
		{
			edenm m_obj = myiju.gmwmv<edenm>(name);
			if (m_obj == null)
			{
				m_obj = new edenm(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		/// <summary>
		/// The constructor is public, so code can build an edenm without registering it; only jhmvq
		/// adds it to myiju.
		/// </summary>
		public edenm(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, qkgre target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles cnfyn targets through cveia.
	/// </summary>
	internal class ywfkl : sbhcu<cnfyn>
	{
		ozjcl contentReader;

		public static ywfkl cveia(string name)
		{
			ywfkl m_obj = myiju.gmwmv<ywfkl>(name);
			if (m_obj == null)
			{
				m_obj = new ywfkl(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ywfkl(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, cnfyn target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				// lnsxv is inherited, not declared in ywfkl, and is tested after every node,
				// whether or not that node was forwarded.
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for laohs targets; lfizm is its factory.
	/// </summary>
	internal class ecjeq : sbhcu<laohs>
	{
		ozjcl contentReader;

		public static ecjeq lfizm(string name)
		{
			ecjeq m_obj = myiju.gmwmv<ecjeq>(name);
			if (m_obj == null)
			{
				m_obj = new ecjeq(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ecjeq(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, laohs target)
		{
			// If ljgvc returns false, the loop starts at the reader's current node without the
			// extra lywuf call.
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles xjtxf targets, obtained through keqgv.
	/// </summary>
	internal class iggjm : sbhcu<xjtxf>
	{
		ozjcl contentReader;

		public static iggjm keqgv(string name)
		{
			iggjm m_obj = myiju.gmwmv<iggjm>(name);
			if (m_obj == null)
			{
				m_obj = new iggjm(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public iggjm(string name) : base(name)
		{
			// Assigned in the constructor, so contentReader is set before any lwnzi call on this
			// instance.
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, xjtxf target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for pebxm targets, obtained via unsmx.
	/// </summary>
	internal class nxpdf : sbhcu<pebxm>
	{
		ozjcl contentReader;

		public static nxpdf unsmx(string name)
		{
			nxpdf m_obj = myiju.gmwmv<nxpdf>(name);
			if (m_obj == null)
			{
				m_obj = new nxpdf(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public nxpdf(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, pebxm target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				// Uses the same two-value node test as lcvig: Element or Attribute.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles efrzz targets; zlupf is the factory.
	/// </summary>
	internal class nrigo : sbhcu<efrzz>
	{
		ozjcl contentReader;

		public static nrigo zlupf(string name)
		{
			nrigo m_obj = myiju.gmwmv<nrigo>(name);
			if (m_obj == null)
			{
				m_obj = new nrigo(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public nrigo(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, efrzz target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				// lywuf is reached from two places: once before the loop when ljgvc is true, and
				// inside the loop on each pass where lnsxv is set.
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for aveba targets, created through ihiri.
	/// </summary>
	internal class phnwo : sbhcu<aveba>
	{
		ozjcl contentReader;

		public static phnwo ihiri(string name)
		{
			phnwo m_obj = myiju.gmwmv<phnwo>(name);
			if (m_obj == null)
			{
				m_obj = new phnwo(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public phnwo(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		/// <summary>
		/// The aveba target is supplied by the caller and is never created or replaced in this
		/// method.
		/// </summary>
		public override void lwnzi(XmlReader reader, aveba target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles etouy targets through ngnyf.
	/// </summary>
	internal class apcpe : sbhcu<etouy>
	{
		ozjcl contentReader;

		public static apcpe ngnyf(string name)
		{
			apcpe m_obj = myiju.gmwmv<apcpe>(name);
			if (m_obj == null)
			{
				m_obj = new apcpe(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public apcpe(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, etouy target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			// This method never advances the reader itself; any movement comes from lywuf, zhohr
			// or contentReader.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for nxloj targets, obtained with qkgdf.
	/// </summary>
	internal class ytuaw : sbhcu<nxloj>
	{
		ozjcl contentReader;

		public static ytuaw qkgdf(string name)
		{
			ytuaw m_obj = myiju.gmwmv<ytuaw>(name);
			if (m_obj == null)
			{
				m_obj = new ytuaw(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ytuaw(string name) : base(name)
		{
			// Each constructor call makes a fresh content reader, so constructing twice with one
			// name gives two objects with separate ozjcl readers.
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, nxloj target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles qagdg targets; yjtue is its factory.
	/// </summary>
	internal class gpoiv : sbhcu<qagdg>
	{
		ozjcl contentReader;

		public static gpoiv yjtue(string name)
		{
			gpoiv m_obj = myiju.gmwmv<gpoiv>(name);
			if (m_obj == null)
			{
				m_obj = new gpoiv(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public gpoiv(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, qagdg target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				// Node types other than these two are not forwarded but still count as one pass
				// through the loop.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for dxctu targets, created via snwdk.
	/// </summary>
	internal class vvgll : sbhcu<dxctu>
	{
		ozjcl contentReader;

		public static vvgll snwdk(string name)
		{
			// The name is looked up first, so snwdk builds a new vvgll only when gmwmv finds none
			// stored under that name.
			vvgll m_obj = myiju.gmwmv<vvgll>(name);
			if (m_obj == null)
			{
				m_obj = new vvgll(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public vvgll(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, dxctu target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Handles nhysn targets through ellwm.
	/// </summary>
	internal class ajuvd : sbhcu<nhysn>
	{
		ozjcl contentReader;

		public static ajuvd ellwm(string name)
		{
			ajuvd m_obj = myiju.gmwmv<ajuvd>(name);
			if (m_obj == null)
			{
				m_obj = new ajuvd(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public ajuvd(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		/// <summary>
		/// Follows the same flow as lcvig: an optional lywuf, then Element and Attribute nodes
		/// forwarded, lnsxv honoured, repeating while zhohr is true.
		/// </summary>
		public override void lwnzi(XmlReader reader, nhysn target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
	/// <summary>
	/// Reader for usfce targets; kfdjx is its get-or-create factory.
	/// </summary>
	internal class xxmcg : sbhcu<usfce>
	{
		ozjcl contentReader;

		public static xxmcg kfdjx(string name)
		{
			xxmcg m_obj = myiju.gmwmv<xxmcg>(name);
			if (m_obj == null)
			{
				m_obj = new xxmcg(name);
				myiju.wshrf(m_obj);
			}
			return m_obj;
		}

		public xxmcg(string name) : base(name)
		{
			this.contentReader = ozjcl.cdxdf(null);
		}

		public override void lwnzi(XmlReader reader, usfce target)
		{
			if (this.ljgvc(reader))
			{
				this.lywuf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The usfce target is passed to contentReader unchanged, as every target type
					// in this file is.
					this.contentReader.lwnzi(reader, target);
				}
				if (this.lnsxv)
				{
					this.lywuf(reader);
				}
			} while (this.zhohr(reader));
		}
	}
}
