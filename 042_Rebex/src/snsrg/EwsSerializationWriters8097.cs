/*
 * Defines a family of XML readers, one per target type, each deriving from hzwlj<T> and differing
 * only in the type of object it fills. Every class has a static lookup that first asks the aerhs
 * registry for an instance under a string key. When that lookup returns null, it builds a new
 * instance with the same key and registers it before returning it. Each instance gets its own
 * ptede from ptede.oipgr(null) in its constructor. Its twrtb walks an XmlReader using the
 * inherited lwbtu, zqhjk, wlrrm and abwhh, handing every element or attribute node, together with
 * the target object, to that ptede.
 */
using System;
using System.Xml;

namespace snsrg
{
	/// <summary>
	/// Fills a cfhuq from XML by forwarding element and attribute nodes to a ptede; the string it
	/// is built with is passed straight to the hzwlj base constructor.
	/// </summary>
	internal class cemfc : hzwlj<cfhuq>
	{
		/// <summary>
		/// Assigned once in the constructor and then used by every twrtb call on this instance.
		/// </summary>
		private ptede contentSerializer;

		/// <summary>
		/// Returns whatever aerhs.gduul yields for p0 when that is not null; otherwise constructs a
		/// cemfc with p0, passes it to aerhs.jjdpn and returns that new object.
		/// </summary>
		public static cemfc jhvcz(string p0)
		{
			cemfc instance = aerhs.gduul<cemfc>(p0);
			// A null result is the only case that creates an object, so a key already known to
			// aerhs is never constructed again through this method.
			if (instance == null)
			{
				instance = new cemfc(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public cemfc(string p0)
			: base(p0)
		{
			// oipgr is called with null here, which is the same argument every class in this file
			// passes.
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Copies data from the reader into p1. Because the loop is a do-while, the current node is
		/// examined once even if abwhh would report false straight away.
		/// </summary>
		public override void twrtb(XmlReader p0, cfhuq p1)
		{
			// When lwbtu returns true for this reader, zqhjk is applied once before the first node
			// is examined.
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				// Only element and attribute nodes reach contentSerializer; text, whitespace, end
				// tags and every other node type skip straight to the wlrrm check.
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				// wlrrm is checked again on each pass, so zqhjk can run after every node for as
				// long as it holds true.
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Same reading pattern as cemfc, but it fills a ysobi.
	/// </summary>
	internal class bxmcc : hzwlj<ysobi>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Looks up p0 through aerhs.gduul; only on a null result does it create a bxmcc and
		/// register it with aerhs.jjdpn.
		/// </summary>
		public static bxmcc bqblb(string p0)
		{
			bxmcc instance = aerhs.gduul<bxmcc>(p0);
			if (instance == null)
			{
				instance = new bxmcc(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public bxmcc(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Calls zqhjk first if lwbtu is true, then passes each element or attribute node with p1
		/// to contentSerializer until abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, ysobi p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a brdao with the same element-and-attribute forwarding loop.
	/// </summary>
	internal class otpai : hzwlj<brdao>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Reuses the otpai that aerhs holds for p0, or builds and registers one when gduul gives
		/// null.
		/// </summary>
		public static otpai ogled(string p0)
		{
			otpai instance = aerhs.gduul<otpai>(p0);
			if (instance == null)
			{
				instance = new otpai(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public otpai(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// At least one node is examined; afterwards the abwhh result after each pass decides
		/// whether the loop goes on.
		/// </summary>
		public override void twrtb(XmlReader p0, brdao p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for fwynn objects following the pattern shared by every class in this file.
	/// </summary>
	internal class gmfxd : hzwlj<fwynn>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the gmfxd registered under p0, creating and registering a new one only when the
		/// lookup gives null.
		/// </summary>
		public static gmfxd ingxf(string p0)
		{
			gmfxd instance = aerhs.gduul<gmfxd>(p0);
			if (instance == null)
			{
				instance = new gmfxd(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public gmfxd(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Non-element, non-attribute nodes are skipped, but zqhjk may still run for them whenever
		/// wlrrm is true.
		/// </summary>
		public override void twrtb(XmlReader p0, fwynn p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a gftzc; structure and call order match cemfc.
	/// </summary>
	internal class wupnm : hzwlj<gftzc>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the aerhs entry for p0 when there is one; otherwise it constructs a wupnm and
		/// hands it to aerhs.jjdpn.
		/// </summary>
		public static wupnm lqdtg(string p0)
		{
			wupnm instance = aerhs.gduul<wupnm>(p0);
			if (instance == null)
			{
				instance = new wupnm(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public wupnm(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// The optional zqhjk call from lwbtu comes before the loop, so it runs at most once per
		/// call.
		/// </summary>
		public override void twrtb(XmlReader p0, gftzc p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader that fills an smzew through its own ptede.
	/// </summary>
	internal class wmleg : hzwlj<smzew>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Consults aerhs.gduul first; a new wmleg is created and registered only on a null result.
		/// </summary>
		public static wmleg jnkdu(string p0)
		{
			wmleg instance = aerhs.gduul<wmleg>(p0);
			if (instance == null)
			{
				instance = new wmleg(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public wmleg(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Each element or attribute node goes to contentSerializer along with p1; the loop stops
		/// once abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, smzew p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills an fhuxb using the same loop as the other readers here.
	/// </summary>
	internal class wsnfw : hzwlj<fhuxb>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the registered wsnfw for p0, or creates one with p0 and registers it when none
		/// is found.
		/// </summary>
		public static wsnfw xtojm(string p0)
		{
			wsnfw instance = aerhs.gduul<wsnfw>(p0);
			if (instance == null)
			{
				instance = new wsnfw(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public wsnfw(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// lwbtu gates a single zqhjk call; after that the node loop runs until abwhh returns
		/// false.
		/// </summary>
		public override void twrtb(XmlReader p0, fhuxb p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for gpwho objects; only its target type differs from cemfc.
	/// </summary>
	internal class cfxce : hzwlj<gpwho>
	{
		private ptede contentSerializer;

		/// <summary>
		/// A null from aerhs.gduul makes this method construct a cfxce and pass it to aerhs.jjdpn
		/// before returning it.
		/// </summary>
		public static cfxce stzbj(string p0)
		{
			cfxce instance = aerhs.gduul<cfxce>(p0);
			if (instance == null)
			{
				instance = new cfxce(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public cfxce(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Element and attribute nodes are forwarded with p1; zqhjk runs after any node while wlrrm
		/// is true.
		/// </summary>
		public override void twrtb(XmlReader p0, gpwho p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a ynixg by delegating element and attribute nodes.
	/// </summary>
	internal class lpdmf : hzwlj<ynixg>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Looks up p0 with aerhs.gduul and falls back to creating and registering an lpdmf.
		/// </summary>
		public static lpdmf fjeep(string p0)
		{
			lpdmf instance = aerhs.gduul<lpdmf>(p0);
			if (instance == null)
			{
				instance = new lpdmf(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public lpdmf(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Runs at least one pass over the current node and keeps going while abwhh returns true.
		/// </summary>
		public override void twrtb(XmlReader p0, ynixg p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader whose target is a grqul.
	/// </summary>
	internal class efcug : hzwlj<grqul>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the efcug that aerhs has for p0, or a newly built and registered one.
		/// </summary>
		public static efcug rxusn(string p0)
		{
			efcug instance = aerhs.gduul<efcug>(p0);
			if (instance == null)
			{
				instance = new efcug(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public efcug(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Same control flow as cemfc.twrtb: an optional zqhjk, then a do-while over nodes that
		/// ends when abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, grqul p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills an oowtr through a ptede made in the constructor.
	/// </summary>
	internal class wnejx : hzwlj<oowtr>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Creates a wnejx only when aerhs.gduul returns null, and registers it with aerhs.jjdpn.
		/// </summary>
		public static wnejx ygmaw(string p0)
		{
			wnejx instance = aerhs.gduul<wnejx>(p0);
			if (instance == null)
			{
				instance = new wnejx(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public wnejx(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Nodes other than elements and attributes are not passed to contentSerializer.
		/// </summary>
		public override void twrtb(XmlReader p0, oowtr p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for lobsl objects with the shared forwarding loop.
	/// </summary>
	internal class lnaki : hzwlj<lobsl>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the registered lnaki for p0, creating and registering one when the lookup comes
		/// back null.
		/// </summary>
		public static lnaki nwqas(string p0)
		{
			lnaki instance = aerhs.gduul<lnaki>(p0);
			if (instance == null)
			{
				instance = new lnaki(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public lnaki(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// zqhjk may run before the loop (from lwbtu) and after each node (from wlrrm).
		/// </summary>
		public override void twrtb(XmlReader p0, lobsl p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a vqqki; the pattern matches the other classes in this file.
	/// </summary>
	internal class rsqou : hzwlj<vqqki>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Gives back the rsqou that aerhs has under p0, or constructs one and registers it.
		/// </summary>
		public static rsqou cxvhz(string p0)
		{
			rsqou instance = aerhs.gduul<rsqou>(p0);
			if (instance == null)
			{
				instance = new rsqou(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public rsqou(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Passes p1 along with each element or attribute node and stops once abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, vqqki p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader that fills a bbcmu.
	/// </summary>
	internal class uxgye : hzwlj<bbcmu>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Only a null lookup leads to a new uxgye being built and passed to aerhs.jjdpn.
		/// </summary>
		public static uxgye vpkmb(string p0)
		{
			uxgye instance = aerhs.gduul<uxgye>(p0);
			if (instance == null)
			{
				instance = new uxgye(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public uxgye(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// The do-while guarantees one pass; abwhh decides whether each later pass happens.
		/// </summary>
		public override void twrtb(XmlReader p0, bbcmu p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a vrpdc using its own ptede.
	/// </summary>
	internal class tzids : hzwlj<vrpdc>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the aerhs entry for p0 or a newly built and registered tzids.
		/// </summary>
		public static tzids iwuoc(string p0)
		{
			tzids instance = aerhs.gduul<tzids>(p0);
			if (instance == null)
			{
				instance = new tzids(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public tzids(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Element and attribute nodes go to contentSerializer; every node, whatever its type, goes
		/// through the wlrrm check.
		/// </summary>
		public override void twrtb(XmlReader p0, vrpdc p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for qymhc objects.
	/// </summary>
	internal class uzlbv : hzwlj<qymhc>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Checks aerhs.gduul for p0 and only constructs and registers a uzlbv when that yields
		/// null.
		/// </summary>
		public static uzlbv mbksu(string p0)
		{
			uzlbv instance = aerhs.gduul<uzlbv>(p0);
			if (instance == null)
			{
				instance = new uzlbv(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public uzlbv(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// An optional leading zqhjk, then node forwarding until abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, qymhc p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a kqdab with the shared loop.
	/// </summary>
	internal class hqpvm : hzwlj<kqdab>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the registered hqpvm or creates one with p0 and hands it to aerhs.jjdpn.
		/// </summary>
		public static hqpvm wjbmu(string p0)
		{
			hqpvm instance = aerhs.gduul<hqpvm>(p0);
			if (instance == null)
			{
				instance = new hqpvm(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public hqpvm(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes with p1; zqhjk follows any node while wlrrm is
		/// true.
		/// </summary>
		public override void twrtb(XmlReader p0, kqdab p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader whose target type is afxdk.
	/// </summary>
	internal class ekaol : hzwlj<afxdk>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Reuses the aerhs instance for p0 when it exists; otherwise it builds and registers an
		/// ekaol.
		/// </summary>
		public static ekaol hjkyt(string p0)
		{
			ekaol instance = aerhs.gduul<ekaol>(p0);
			if (instance == null)
			{
				instance = new ekaol(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public ekaol(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// The loop body runs at least once and repeats while abwhh returns true.
		/// </summary>
		public override void twrtb(XmlReader p0, afxdk p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a zxmkx through a ptede made per instance.
	/// </summary>
	internal class eqwbs : hzwlj<zxmkx>
	{
		private ptede contentSerializer;

		/// <summary>
		/// A new eqwbs is made and registered only when aerhs.gduul returns null for p0.
		/// </summary>
		public static eqwbs hdzus(string p0)
		{
			eqwbs instance = aerhs.gduul<eqwbs>(p0);
			if (instance == null)
			{
				instance = new eqwbs(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public eqwbs(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Same flow as the other twrtb overrides: lwbtu-gated zqhjk, then a node loop ending when
		/// abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, zxmkx p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for ikvba objects.
	/// </summary>
	internal class nskbz : hzwlj<ikvba>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the nskbz that aerhs holds for p0, or a newly registered one.
		/// </summary>
		public static nskbz yydbb(string p0)
		{
			nskbz instance = aerhs.gduul<nskbz>(p0);
			if (instance == null)
			{
				instance = new nskbz(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public nskbz(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Only element or attribute nodes are handed to contentSerializer together with p1.
		/// </summary>
		public override void twrtb(XmlReader p0, ikvba p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a dehsp with the same reading pattern.
	/// </summary>
	internal class savmb : hzwlj<dehsp>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Falls back to constructing a savmb and registering it through aerhs.jjdpn when the
		/// lookup gives null.
		/// </summary>
		public static savmb yewys(string p0)
		{
			savmb instance = aerhs.gduul<savmb>(p0);
			if (instance == null)
			{
				instance = new savmb(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public savmb(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// zqhjk can run before the loop and again after each node, depending on lwbtu and wlrrm.
		/// </summary>
		public override void twrtb(XmlReader p0, dehsp p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader that fills an lmzkd.
	/// </summary>
	internal class ovvtu : hzwlj<lmzkd>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the registered ovvtu for p0 or creates and registers one.
		/// </summary>
		public static ovvtu xwoeb(string p0)
		{
			ovvtu instance = aerhs.gduul<ovvtu>(p0);
			if (instance == null)
			{
				instance = new ovvtu(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public ovvtu(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Passes at least one node through the checks, then continues while abwhh returns true.
		/// </summary>
		public override void twrtb(XmlReader p0, lmzkd p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills an ezcme through its own ptede.
	/// </summary>
	internal class blnxf : hzwlj<ezcme>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Creates a blnxf only on a null result from aerhs.gduul, then registers it.
		/// </summary>
		public static blnxf hzzju(string p0)
		{
			blnxf instance = aerhs.gduul<blnxf>(p0);
			if (instance == null)
			{
				instance = new blnxf(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public blnxf(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Element and attribute nodes go to contentSerializer with p1; the loop ends when abwhh
		/// returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, ezcme p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for wheng objects.
	/// </summary>
	internal class rhuml : hzwlj<wheng>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the aerhs instance for p0, or builds an rhuml with p0 and registers it.
		/// </summary>
		public static rhuml bievb(string p0)
		{
			rhuml instance = aerhs.gduul<rhuml>(p0);
			if (instance == null)
			{
				instance = new rhuml(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public rhuml(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Follows the shared order: optional zqhjk, then per-node forwarding, then the wlrrm
		/// check.
		/// </summary>
		public override void twrtb(XmlReader p0, wheng p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills an adezl with the common loop.
	/// </summary>
	internal class cyxhf : hzwlj<adezl>
	{
		private ptede contentSerializer;

		/// <summary>
		/// A null lookup leads to a new cyxhf that is passed to aerhs.jjdpn before it is returned.
		/// </summary>
		public static cyxhf wufei(string p0)
		{
			cyxhf instance = aerhs.gduul<cyxhf>(p0);
			if (instance == null)
			{
				instance = new cyxhf(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public cyxhf(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Nodes that are neither elements nor attributes are not forwarded, but they still go
		/// through the wlrrm check.
		/// </summary>
		public override void twrtb(XmlReader p0, adezl p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader whose target is a cdmsy.
	/// </summary>
	internal class aagwv : hzwlj<cdmsy>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the registered aagwv for p0 or creates and registers one.
		/// </summary>
		public static aagwv nncnf(string p0)
		{
			aagwv instance = aerhs.gduul<aagwv>(p0);
			if (instance == null)
			{
				instance = new aagwv(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public aagwv(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Runs at least one pass and stops once abwhh returns false.
		/// </summary>
		public override void twrtb(XmlReader p0, cdmsy p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a zsesx using a ptede from oipgr(null).
	/// </summary>
	internal class gfltt : hzwlj<zsesx>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Only when aerhs.gduul yields null is a gfltt built and registered.
		/// </summary>
		public static gfltt xpbpj(string p0)
		{
			gfltt instance = aerhs.gduul<gfltt>(p0);
			if (instance == null)
			{
				instance = new gfltt(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public gfltt(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes with p1; zqhjk runs before the loop when lwbtu is
		/// true.
		/// </summary>
		public override void twrtb(XmlReader p0, zsesx p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for hlvgo objects.
	/// </summary>
	internal class axcgt : hzwlj<hlvgo>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the aerhs entry for p0, or constructs and registers an axcgt.
		/// </summary>
		public static axcgt amwhr(string p0)
		{
			axcgt instance = aerhs.gduul<axcgt>(p0);
			if (instance == null)
			{
				instance = new axcgt(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public axcgt(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Same loop as cemfc.twrtb, continuing while abwhh returns true.
		/// </summary>
		public override void twrtb(XmlReader p0, hlvgo p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills an eqbkh with the shared element-and-attribute forwarding.
	/// </summary>
	internal class dncoz : hzwlj<eqbkh>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Creates a dncoz and passes it to aerhs.jjdpn only when the lookup returns null.
		/// </summary>
		public static dncoz ocylz(string p0)
		{
			dncoz instance = aerhs.gduul<dncoz>(p0);
			if (instance == null)
			{
				instance = new dncoz(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public dncoz(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// zqhjk may run after any node while wlrrm is true, whatever the node's type.
		/// </summary>
		public override void twrtb(XmlReader p0, eqbkh p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader that fills a phnse.
	/// </summary>
	internal class ssmbm : hzwlj<phnse>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the registered ssmbm for p0, or a newly created and registered one.
		/// </summary>
		public static ssmbm wshei(string p0)
		{
			ssmbm instance = aerhs.gduul<ssmbm>(p0);
			if (instance == null)
			{
				instance = new ssmbm(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public ssmbm(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Each element or attribute node goes to contentSerializer with p1 until abwhh returns
		/// false.
		/// </summary>
		public override void twrtb(XmlReader p0, phnse p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills an nnayk through its own ptede.
	/// </summary>
	internal class lwusq : hzwlj<nnayk>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Looks up p0 in aerhs and builds and registers an lwusq only on a null result.
		/// </summary>
		public static lwusq dgdde(string p0)
		{
			lwusq instance = aerhs.gduul<lwusq>(p0);
			if (instance == null)
			{
				instance = new lwusq(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public lwusq(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// One pass is guaranteed; later passes depend on abwhh.
		/// </summary>
		public override void twrtb(XmlReader p0, nnayk p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Reader for vjcyv objects.
	/// </summary>
	internal class jikhy : hzwlj<vjcyv>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Returns the jikhy aerhs holds for p0, or creates one and registers it.
		/// </summary>
		public static jikhy hilcj(string p0)
		{
			jikhy instance = aerhs.gduul<jikhy>(p0);
			if (instance == null)
			{
				instance = new jikhy(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public jikhy(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// An optional zqhjk, then forwarding of element and attribute nodes with p1.
		/// </summary>
		public override void twrtb(XmlReader p0, vjcyv p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
	/// <summary>
	/// Fills a jmyos; it is the last reader in this file to use the shared pattern.
	/// </summary>
	internal class ufosn : hzwlj<jmyos>
	{
		private ptede contentSerializer;

		/// <summary>
		/// Creates and registers a ufosn only when aerhs.gduul returns null for p0.
		/// </summary>
		public static ufosn garhg(string p0)
		{
			ufosn instance = aerhs.gduul<ufosn>(p0);
			if (instance == null)
			{
				instance = new ufosn(p0);
				aerhs.jjdpn(instance);
			}
			return instance;
		}

		public ufosn(string p0)
			: base(p0)
		{
			contentSerializer = ptede.oipgr(null);
		}

		/// <summary>
		/// Forwards element and attribute nodes to contentSerializer and loops while abwhh returns
		/// true.
		/// </summary>
		public override void twrtb(XmlReader p0, jmyos p1)
		{
			if (lwbtu(p0))
			{
				zqhjk(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					_ = p0.LocalName;
					contentSerializer.twrtb(p0, p1);
				}
				if (wlrrm)
				{
					zqhjk(p0);
				}
			}
			while (abwhh(p0));
		}
	}
}
