/*
 * Thirty-three reader classes, each deriving from dofnp over its own target type, walk an
 * XmlReader and hand each element or attribute node they stop on to a jcrps delegate along with
 * the target. Each class pairs a static factory with a constructor. The factory asks tevxw.rqqfe
 * for an instance by element name; on null it builds one and passes it to tevxw.wqdtu. The
 * constructor forwards the name to dofnp and takes its delegate from jcrps.xacyr(null). rcfnu runs
 * a fixed order: an optional hngmy/sfvje step, then a loop that delegates matching nodes, calls
 * sfvje when idbnz holds, and repeats while glnio returns true.
 */
namespace qbmws
{
	/// <summary>
	/// Reads into a pswpi target; the element name goes straight to dofnp, and the only state this
	/// class adds is the jcrps delegate.
	/// </summary>
	internal class sgihs : dofnp<pswpi>
	{
		private jcrps elementReader;

		/// <summary>
		/// Returns whatever tevxw.rqqfe finds for elementName; only when that lookup yields null is
		/// a new sgihs built and given to tevxw.wqdtu, and that same new instance is what the
		/// caller receives.
		/// </summary>
		public static sgihs dkdvq(string elementName)
		{
			sgihs reader = tevxw.rqqfe<sgihs>(elementName);
			if (reader == null)
			{
				reader = new sgihs(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public sgihs(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		/// <summary>
		/// The loop body runs once before glnio is consulted, so the node under the reader on entry
		/// is examined. Trace: nodes Element, Text, Element with glnio returning true, true, false
		/// give two delegate calls, one per element.
		/// </summary>
		public override void rcfnu(System.Xml.XmlReader reader, pswpi target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Same walk as sgihs but bound to cygoz, so the target parameter of rcfnu is typed as cygoz
	/// and handed unchanged to the delegate.
	/// </summary>
	internal class rjnid : dofnp<cygoz>
	{
		private jcrps elementReader;

		public static rjnid kigng(string elementName)
		{
			rjnid reader = tevxw.rqqfe<rjnid>(elementName);
			if (reader == null)
			{
				reader = new rjnid(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public rjnid(string elementName)
		    : base(elementName)
		{
			// Each rjnid gets its own jcrps from xacyr(null) here; the private field is assigned
			// nowhere else in this class.
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, cygoz target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// Only element and attribute nodes reach the delegate; text, whitespace, comments
				// and end tags fall through to the idbnz check untouched.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Binds dofnp to rxsuv; a reader from pzwmg and one built with the constructor walk nodes
	/// alike, and only pzwmg consults and feeds tevxw.
	/// </summary>
	internal class artzo : dofnp<rxsuv>
	{
		private jcrps elementReader;

		public static artzo pzwmg(string elementName)
		{
			artzo reader = tevxw.rqqfe<artzo>(elementName);
			if (reader == null)
			{
				reader = new artzo(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public artzo(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, rxsuv target)
		{
			// hngmy is asked once, before any node is examined; when true, sfvje runs a single
			// time ahead of the loop, so any effect it has on the reader is in place before the
			// first NodeType test.
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reader for sjwxu targets; its own state is one private jcrps, set in the constructor and
	/// used only by rcfnu.
	/// </summary>
	internal class xmvkc : dofnp<sjwxu>
	{
		private jcrps elementReader;

		/// <summary>
		/// Lookup comes first, so construction and the wqdtu call happen only on a null result; a
		/// non-null result is returned without building anything.
		/// </summary>
		public static xmvkc iyfbn(string elementName)
		{
			xmvkc reader = tevxw.rqqfe<xmvkc>(elementName);
			if (reader == null)
			{
				reader = new xmvkc(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public xmvkc(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, sjwxu target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// An XmlReader reports NodeType Attribute only while positioned on an attribute,
				// so attributes reach the delegate only if the reader was moved onto one before
				// this test.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Handles clkzv targets; target is not null-checked here and reaches the delegate as given.
	/// </summary>
	internal class gdohi : dofnp<clkzv>
	{
		private jcrps elementReader;

		public static gdohi ysbyq(string elementName)
		{
			gdohi reader = tevxw.rqqfe<gdohi>(elementName);
			if (reader == null)
			{
				reader = new gdohi(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public gdohi(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, clkzv target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					// Delegation precedes the idbnz check in the same pass, so when sfvje runs in
					// a pass it runs after the delegate has handled that pass's node.
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// yxhdk reader; the base constructor receives elementName before the constructor body runs, so
	/// dofnp setup is complete when xacyr is called.
	/// </summary>
	internal class aoyim : dofnp<yxhdk>
	{
		private jcrps elementReader;

		public static aoyim vrmww(string elementName)
		{
			aoyim reader = tevxw.rqqfe<aoyim>(elementName);
			if (reader == null)
			{
				reader = new aoyim(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public aoyim(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, yxhdk target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				// idbnz is evaluated on every pass rather than once, so any change to it before
				// this point is seen in the same pass.
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reader for sqlad; rcfnu overrides the dofnp member, so callers holding a dofnp&lt;sqlad&gt;
	/// reach this loop.
	/// </summary>
	internal class nrjmn : dofnp<sqlad>
	{
		private jcrps elementReader;

		public static nrjmn mqllf(string elementName)
		{
			nrjmn reader = tevxw.rqqfe<nrjmn>(elementName);
			if (reader == null)
			{
				reader = new nrjmn(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public nrjmn(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, sqlad target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			// Empty case: if the reader starts on a non-element node and glnio returns false at
			// once, the body runs once, delegates nothing and returns.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Handles mzbfo targets; one delegate serves every node in a call and every call on the same
	/// instance.
	/// </summary>
	internal class elhls : dofnp<mzbfo>
	{
		private jcrps elementReader;

		public static elhls dynjr(string elementName)
		{
			// Assigned without a cast, so rqqfe<elhls> yields a value assignable to elhls, or
			// null.
			elhls reader = tevxw.rqqfe<elhls>(elementName);
			if (reader == null)
			{
				reader = new elhls(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public elhls(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, mzbfo target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// quvqz reader; it keeps no per-call fields of its own, so progress through a walk lives in
	/// the XmlReader position and in dofnp members.
	/// </summary>
	internal class uoygf : dofnp<quvqz>
	{
		private jcrps elementReader;

		public static uoygf pjoqc(string elementName)
		{
			uoygf reader = tevxw.rqqfe<uoygf>(elementName);
			if (reader == null)
			{
				reader = new uoygf(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public uoygf(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, quvqz target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					// The delegate receives the same XmlReader, so whatever position it leaves the
					// reader in is what sfvje and glnio receive next.
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reads obfvf targets; kxkga is the entry point that works with tevxw, while new daorr(...)
	/// bypasses it.
	/// </summary>
	internal class daorr : dofnp<obfvf>
	{
		private jcrps elementReader;

		public static daorr kxkga(string elementName)
		{
			daorr reader = tevxw.rqqfe<daorr>(elementName);
			if (reader == null)
			{
				reader = new daorr(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		/// <summary>
		/// elementName is handed only to dofnp; this class stores no copy of it.
		/// </summary>
		public daorr(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, obfvf target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			// Worked case: entry on an Element, hngmy false, idbnz true, glnio true then false.
			// Pass one delegates, calls sfvje and continues; pass two tests the new node, calls
			// sfvje again, and the loop ends.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// pnana reader; both cdwvc and the constructor need only the element name as input.
	/// </summary>
	internal class cpsnc : dofnp<pnana>
	{
		private jcrps elementReader;

		public static cpsnc cdwvc(string elementName)
		{
			cpsnc reader = tevxw.rqqfe<cpsnc>(elementName);
			if (reader == null)
			{
				reader = new cpsnc(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public cpsnc(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, pnana target)
		{
			// Guarded pre-step: sfvje runs here at most once per rcfnu call, in addition to any
			// calls made inside the loop.
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reader for jscxk; the target is neither read nor written by this class itself, only passed
	/// on to jcrps.
	/// </summary>
	internal class fuiuc : dofnp<jscxk>
	{
		private jcrps elementReader;

		public static fuiuc kwylv(string elementName)
		{
			fuiuc reader = tevxw.rqqfe<fuiuc>(elementName);
			if (reader == null)
			{
				reader = new fuiuc(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public fuiuc(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, jscxk target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					// With idbnz true on every pass, sfvje runs once per pass, so three passes
					// give three calls on top of the one from a true hngmy.
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Handles rslaw; filtering looks at NodeType alone, so node name and namespace play no part in
	/// which nodes are delegated.
	/// </summary>
	internal class eydlp : dofnp<rslaw>
	{
		private jcrps elementReader;

		public static eydlp chfhf(string elementName)
		{
			eydlp reader = tevxw.rqqfe<eydlp>(elementName);
			if (reader == null)
			{
				reader = new eydlp(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public eydlp(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, rslaw target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// EndElement fails both comparisons, so the closing tag of an element is never
				// delegated.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// gohqo reader; pzdqs cannot return null, since either rqqfe supplied a reader or a new one
	/// was just constructed.
	/// </summary>
	internal class umkik : dofnp<gohqo>
	{
		private jcrps elementReader;

		public static umkik pzdqs(string elementName)
		{
			umkik reader = tevxw.rqqfe<umkik>(elementName);
			if (reader == null)
			{
				reader = new umkik(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public umkik(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		/// <summary>
		/// Returns void, so the walk's outcome shows only through target, the reader, or an
		/// exception from a called member.
		/// </summary>
		public override void rcfnu(System.Xml.XmlReader reader, gohqo target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// cnwmb reader; its public constructor lets callers build an ilxjb without going through
	/// urbuf.
	/// </summary>
	internal class ilxjb : dofnp<cnwmb>
	{
		private jcrps elementReader;

		public static ilxjb urbuf(string elementName)
		{
			ilxjb reader = tevxw.rqqfe<ilxjb>(elementName);
			if (reader == null)
			{
				reader = new ilxjb(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public ilxjb(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, cnwmb target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				// Trace with idbnz false throughout: sfvje is never called inside the loop, and
				// movement between passes depends on glnio alone.
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reads ayaty targets; the jcrps delegate does the per-node work, while this class only
	/// decides which nodes reach it and when the walk stops.
	/// </summary>
	internal class pilum : dofnp<ayaty>
	{
		private jcrps elementReader;

		public static pilum lwnqp(string elementName)
		{
			pilum reader = tevxw.rqqfe<pilum>(elementName);
			if (reader == null)
			{
				reader = new pilum(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public pilum(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, ayaty target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// Standing on an element does not visit its attributes here; they are delegated
				// only on passes where the reader itself sits on an attribute.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// odpgv reader; cawuy differs from the constructor in that it can return an instance created
	/// before the call.
	/// </summary>
	internal class wrcep : dofnp<odpgv>
	{
		private jcrps elementReader;

		public static wrcep cawuy(string elementName)
		{
			wrcep reader = tevxw.rqqfe<wrcep>(elementName);
			if (reader == null)
			{
				reader = new wrcep(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public wrcep(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, odpgv target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			// A do-while: the first pass runs before glnio is ever called.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Walks an XmlReader for an xnkka target with the same pre-step, filtered delegation and
	/// glnio-driven looping as the readers above.
	/// </summary>
	internal class fqwmh : dofnp<xnkka>
	{
		private jcrps elementReader;

		public static fqwmh vbvvy(string elementName)
		{
			fqwmh reader = tevxw.rqqfe<fqwmh>(elementName);
			if (reader == null)
			{
				reader = new fqwmh(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public fqwmh(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, xnkka target)
		{
			if (hngmy(reader))
			{
				// If hngmy is false, nothing happens before the loop and the first pass starts on
				// the reader's current node.
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// ersin reader; keuub constructs at most one reader and calls wqdtu at most once per call.
	/// </summary>
	internal class httem : dofnp<ersin>
	{
		private jcrps elementReader;

		public static httem keuub(string elementName)
		{
			httem reader = tevxw.rqqfe<httem>(elementName);
			if (reader == null)
			{
				reader = new httem(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public httem(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, ersin target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			// Trace: entry on an Attribute node with glnio false delegates that attribute once,
			// then the call ends.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Handles cshwi; beyond inherited members, its only state is the jcrps field, which rcfnu uses
	/// once per matching node.
	/// </summary>
	internal class gzphc : dofnp<cshwi>
	{
		private jcrps elementReader;

		public static gzphc tzych(string elementName)
		{
			gzphc reader = tevxw.rqqfe<gzphc>(elementName);
			if (reader == null)
			{
				reader = new gzphc(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public gzphc(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, cshwi target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					// One delegate call per matching pass, so a walk over five elements and four
					// text nodes yields five calls.
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// nyhew reader; xpjnr forwards elementName unchanged to both the lookup and the constructor.
	/// </summary>
	internal class rjquj : dofnp<nyhew>
	{
		private jcrps elementReader;

		public static rjquj xpjnr(string elementName)
		{
			rjquj reader = tevxw.rqqfe<rjquj>(elementName);
			if (reader == null)
			{
				reader = new rjquj(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public rjquj(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, nyhew target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					// If the delegate throws, the exception leaves rcfnu directly; no sfvje or
					// glnio call follows for that pass.
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reader for pkrsl targets; a null elementName is not rejected here and reaches rqqfe and the
	/// dofnp constructor as is.
	/// </summary>
	internal class kirrv : dofnp<pkrsl>
	{
		private jcrps elementReader;

		public static kirrv vpbop(string elementName)
		{
			kirrv reader = tevxw.rqqfe<kirrv>(elementName);
			if (reader == null)
			{
				reader = new kirrv(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public kirrv(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, pkrsl target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					// Order per pass is delegate, then sfvje when idbnz holds, then the glnio
					// test.
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Handles oyhkw; after construction, rcfnu is the only method here that touches elementReader.
	/// </summary>
	internal class poxhq : dofnp<oyhkw>
	{
		private jcrps elementReader;

		public static poxhq pltdt(string elementName)
		{
			poxhq reader = tevxw.rqqfe<poxhq>(elementName);
			if (reader == null)
			{
				reader = new poxhq(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public poxhq(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, oyhkw target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			// The loop ends only when glnio returns false or a called member throws; no counter
			// bounds the number of passes.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// xppvv reader; bhslx hands a newly built reader to wqdtu before returning it, so wqdtu sees
	/// it before the caller does.
	/// </summary>
	internal class fbesr : dofnp<xppvv>
	{
		private jcrps elementReader;

		public static fbesr bhslx(string elementName)
		{
			fbesr reader = tevxw.rqqfe<fbesr>(elementName);
			if (reader == null)
			{
				reader = new fbesr(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public fbesr(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, xppvv target)
		{
			// hngmy receives the reader, so its answer can depend on the node the reader sits on
			// at entry.
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reads lotkz targets; per-node behaviour comes from the jcrps returned by xacyr(null).
	/// </summary>
	internal class jrxdy : dofnp<lotkz>
	{
		private jcrps elementReader;

		public static jrxdy nigbm(string elementName)
		{
			jrxdy reader = tevxw.rqqfe<jrxdy>(elementName);
			if (reader == null)
			{
				reader = new jrxdy(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public jrxdy(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, lotkz target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// Only Element and Attribute are delegated; a DocumentType or
				// ProcessingInstruction node is skipped like text.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// sqpjv reader; each ynrsx fills its own delegate field from xacyr, so instances share a jcrps
	/// only if xacyr returns the same one.
	/// </summary>
	internal class ynrsx : dofnp<sqpjv>
	{
		private jcrps elementReader;

		public static ynrsx vmlxs(string elementName)
		{
			ynrsx reader = tevxw.rqqfe<ynrsx>(elementName);
			if (reader == null)
			{
				reader = new ynrsx(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public ynrsx(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, sqpjv target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				// idbnz takes no argument, so its value comes from state reachable without the
				// reader passed in.
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Binds dofnp to rsqyb; the type argument fixes the target parameter type of rcfnu for this
	/// reader.
	/// </summary>
	internal class xgoqj : dofnp<rsqyb>
	{
		private jcrps elementReader;

		public static xgoqj keulw(string elementName)
		{
			xgoqj reader = tevxw.rqqfe<xgoqj>(elementName);
			if (reader == null)
			{
				reader = new xgoqj(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public xgoqj(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, rsqyb target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// Trace: Element, Element, EndElement with glnio true, true, false delegates both
				// elements, while the EndElement pass only reaches the idbnz check.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// wiblp reader; shuei is its static lookup-or-create entry, parallel to the factories of the
	/// other readers here.
	/// </summary>
	internal class ozpng : dofnp<wiblp>
	{
		private jcrps elementReader;

		public static ozpng shuei(string elementName)
		{
			ozpng reader = tevxw.rqqfe<ozpng>(elementName);
			if (reader == null)
			{
				reader = new ozpng(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public ozpng(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		/// <summary>
		/// Repeated calls on one instance reuse the same elementReader, so any state the delegate
		/// keeps carries over between calls.
		/// </summary>
		public override void rcfnu(System.Xml.XmlReader reader, wiblp target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// hfzep reader; hmdvb gives rqqfe both the obdqs type argument and elementName.
	/// </summary>
	internal class obdqs : dofnp<hfzep>
	{
		private jcrps elementReader;

		public static obdqs hmdvb(string elementName)
		{
			obdqs reader = tevxw.rqqfe<obdqs>(elementName);
			if (reader == null)
			{
				reader = new obdqs(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public obdqs(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, hfzep target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				// When idbnz is false, the pass ends straight after the optional delegation and
				// moves on to glnio.
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// khcnu reader; apart from the yjrzl factory, nothing in it is static, so the delegate belongs
	/// to each instance.
	/// </summary>
	internal class wdkhw : dofnp<khcnu>
	{
		private jcrps elementReader;

		public static wdkhw yjrzl(string elementName)
		{
			wdkhw reader = tevxw.rqqfe<wdkhw>(elementName);
			if (reader == null)
			{
				reader = new wdkhw(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public wdkhw(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, khcnu target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					// Reached only on Element or Attribute nodes, so the delegate can rely on one
					// of those two node types at entry.
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// xojxr reader; qmhzk and the public constructor both need only the element name.
	/// </summary>
	internal class cbhri : dofnp<xojxr>
	{
		private jcrps elementReader;

		public static cbhri qmhzk(string elementName)
		{
			cbhri reader = tevxw.rqqfe<cbhri>(elementName);
			if (reader == null)
			{
				reader = new cbhri(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public cbhri(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, xojxr target)
		{
			// A true hngmy result adds exactly one sfvje call before the first node test; a false
			// one adds none.
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// Reads qrotr targets; the class is internal, so only code in this assembly can create a tkajw
	/// or name it in a lookup.
	/// </summary>
	internal class tkajw : dofnp<qrotr>
	{
		private jcrps elementReader;

		public static tkajw qmauw(string elementName)
		{
			tkajw reader = tevxw.rqqfe<tkajw>(elementName);
			if (reader == null)
			{
				reader = new tkajw(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public tkajw(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, qrotr target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				// Empty walk: if no pass lands on an Element or Attribute, the delegate is never
				// called and this method leaves target untouched.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}

	/// <summary>
	/// mssqc reader and the last of the set; satlk follows the same create-on-null rule as the
	/// other factories in this namespace.
	/// </summary>
	internal class tuuzk : dofnp<mssqc>
	{
		private jcrps elementReader;

		public static tuuzk satlk(string elementName)
		{
			tuuzk reader = tevxw.rqqfe<tuuzk>(elementName);
			if (reader == null)
			{
				reader = new tuuzk(elementName);
				tevxw.wqdtu(reader);
			}
			return reader;
		}

		public tuuzk(string elementName)
		    : base(elementName)
		{
			elementReader = jcrps.xacyr(null);
		}

		public override void rcfnu(System.Xml.XmlReader reader, mssqc target)
		{
			if (hngmy(reader))
			{
				sfvje(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_ = reader.LocalName;
					// The same target value goes to every delegate call in the walk, so if jcrps
					// writes to it, results from several nodes accumulate on one mssqc.
					elementReader.rcfnu(reader, target);
				}
				if (idbnz)
				{
					sfvje(reader);
				}
			}
			while (glnio(reader));
		}
	}
}
