/*
 * Writes response objects to XML through a family of cached serializers. Each static factory
 * builds a lookup key from the second argument, a slash and the first argument, then asks zdnuw
 * for an instance under that key. It creates and registers a new instance only when that lookup
 * returns null. lzdko does the actual writing: inside an optional wrapper element, it hands its
 * item's xsjvj member to a jdbld built for a ResponseMessages element. Every other class wraps
 * lzdko. Its constructor fetches an lzdko with a null first argument and the same second argument,
 * and its pkhrh writes its own optional wrapper element before passing the whole item on.
 */
using System.Xml;
using telretro;

#pragma warning disable 1591

namespace telretro
{


	#region lzdko
	/// <summary>
	/// Serializer for kshzs items that writes only their xsjvj member. Every other class in this
	/// file hands its own item to this one as a kshzs.
	/// </summary>
	internal class lzdko : zwjyt<kshzs>
	{
		/// <summary>
		/// Set on every pkhrh call whose item has a non-null xsjvj, so it holds the jdbld from the
		/// most recent such call. Nothing else in this class reads it.
		/// </summary>
		private jdbld responseMessagesSerializer;

		/// <summary>
		/// The key is p1, a slash, then p0. C# concatenates a null p0 as empty, so mezjz(null,
		/// "ns") looks up "ns/". When the lookup returns non-null, that instance is returned as is,
		/// and p0 and p1 play no further part.
		/// </summary>
		public static lzdko mezjz(string p0, string p1)
		{
			lzdko serializer = zdnuw.qjndl<lzdko>(p1 + "/" + p0);
			// Only this branch hands a new instance to zdnuw.ccelz. An lzdko made by calling the
			// constructor directly is never handed to zdnuw.
			if (serializer == null)
			{
				serializer = new lzdko(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Passes both strings unchanged to zwjyt and does no setup of its own. The jdbld it uses
		/// is fetched later, inside pkhrh.
		/// </summary>
		public lzdko(string p0, string p1)
			: base(p0, p1)
		{
		}

		/// <summary>
		/// Writes nothing when efknt is null and the item's xsjvj is null. Otherwise it writes the
		/// wrapper, the ResponseMessages content, or the content nested inside the wrapper. A null
		/// p1 throws when xsjvj is read, possibly after the start element has been written.
		/// </summary>
		public override void pkhrh(XmlWriter p0, kshzs p1)
		{
			// Follows XmlWriter.WriteStartElement(prefix, localName, ns): wifll.ivrkb(kpdfx)
			// supplies the prefix, efknt the local name and kpdfx the namespace.
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			// An item without xsjvj still gets its wrapper element, which is then written empty.
			if (p1.xsjvj != null)
			{
				// The jdbld comes from its own factory with a fixed element name and namespace,
				// not from kpdfx. The ResponseMessages element therefore keeps that namespace
				// whatever namespace this serializer was built with.
				responseMessagesSerializer = jdbld.gyjyz("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessagesSerializer.pkhrh(p0, p1.xsjvj);
			}
			// Uses the same efknt test as the opening step, so an end element is written exactly
			// when a start element was written above.
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region ezgor
	/// <summary>
	/// Serializer for nudne items. It adds at most one wrapper element and leaves the content to an
	/// lzdko.
	/// </summary>
	internal class ezgor : zwjyt<nudne>
	{
		private lzdko responseSerializer;

		public static ezgor qnvum(string p0, string p1)
		{
			ezgor serializer = zdnuw.qjndl<ezgor>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new ezgor(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public ezgor(string p0, string p1)
			: base(p0, p1)
		{
			// Passing null as p0 makes the inner key p1 plus a slash, for example "ns/" when p1 is
			// "ns". Every wrapper built with the same p1 therefore asks zdnuw for an lzdko under
			// the same key.
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Output nests as this class's efknt element, then lzdko's own optional element, then
		/// ResponseMessages. When both efknt values are null, only the ResponseMessages content
		/// remains.
		/// </summary>
		public override void pkhrh(XmlWriter p0, nudne p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region krxum
	/// <summary>
	/// Serializer for ouocj items, with an optional outer element around what lzdko writes.
	/// </summary>
	internal class krxum : zwjyt<ouocj>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// With p0 "Foo" and p1 "ns", the key is "ns/Foo", which differs from the "ns/" key the
		/// constructor uses for the inner lzdko.
		/// </summary>
		public static krxum xgrbv(string p0, string p1)
		{
			krxum serializer = zdnuw.qjndl<krxum>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new krxum(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public krxum(string p0, string p1)
			: base(p0, p1)
		{
			// The inner serializer is fetched once here and kept for this instance's lifetime, so
			// each pkhrh call reuses it without another lookup.
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, ouocj p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region wzqae
	/// <summary>
	/// Serializer for rehtb items. Only the item's xsjvj member ends up inside the ResponseMessages
	/// element.
	/// </summary>
	internal class wzqae : zwjyt<rehtb>
	{
		private lzdko responseSerializer;

		public static wzqae hyyin(string p0, string p1)
		{
			wzqae serializer = zdnuw.qjndl<wzqae>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new wzqae(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public wzqae(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Order matters here: the inner content is written while this element is open on p0, so it
		/// becomes the element's child.
		/// </summary>
		public override void pkhrh(XmlWriter p0, rehtb p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region kuxmc
	/// <summary>
	/// Serializer for vqpfy items.
	/// </summary>
	internal class kuxmc : zwjyt<vqpfy>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// Returns whatever zdnuw already holds under p1/p0. A later call with the same key does
		/// not change that instance.
		/// </summary>
		public static kuxmc tlexn(string p0, string p1)
		{
			kuxmc serializer = zdnuw.qjndl<kuxmc>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new kuxmc(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public kuxmc(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, vqpfy p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region pxmqo
	/// <summary>
	/// Serializer for etbtn items. One lzdko is fetched per instance and reused for every write.
	/// </summary>
	internal class pxmqo : zwjyt<etbtn>
	{
		private lzdko responseSerializer;

		public static pxmqo wrggn(string p0, string p1)
		{
			pxmqo serializer = zdnuw.qjndl<pxmqo>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new pxmqo(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public pxmqo(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// p1 is forwarded without a null check, so a null item reaches lzdko, where reading xsjvj
		/// throws.
		/// </summary>
		public override void pkhrh(XmlWriter p0, etbtn p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region orecq
	/// <summary>
	/// Serializer for sumwm items.
	/// </summary>
	internal class orecq : zwjyt<sumwm>
	{
		private lzdko responseSerializer;

		public static orecq onuyv(string p0, string p1)
		{
			orecq serializer = zdnuw.qjndl<orecq>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new orecq(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// base(p0, p1) runs before the inner lookup, so zwjyt's part of the setup is done before
		/// lzdko.mezjz is called.
		/// </summary>
		public orecq(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, sumwm p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region ttkcy
	/// <summary>
	/// Serializer for igcsl items.
	/// </summary>
	internal class ttkcy : zwjyt<igcsl>
	{
		private lzdko responseSerializer;

		public static ttkcy ueajt(string p0, string p1)
		{
			ttkcy serializer = zdnuw.qjndl<ttkcy>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new ttkcy(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public ttkcy(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// When efknt is null, this class writes no markup of its own, and its output is exactly
		/// what lzdko writes for the same item.
		/// </summary>
		public override void pkhrh(XmlWriter p0, igcsl p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region dnign
	/// <summary>
	/// Serializer for xmyin items.
	/// </summary>
	internal class dnign : zwjyt<xmyin>
	{
		private lzdko responseSerializer;

		public static dnign henmg(string p0, string p1)
		{
			dnign serializer = zdnuw.qjndl<dnign>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new dnign(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// responseSerializer is assigned only here, so changing which serializer writes the
		/// content means changing this call.
		/// </summary>
		public dnign(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, xmyin p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region caldd
	/// <summary>
	/// Serializer for zxsfx items, wrapping lzdko's output in an optional element named by efknt in
	/// namespace kpdfx.
	/// </summary>
	internal class caldd : zwjyt<zxsfx>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// A null p1 gives keys such as "/Foo" for p0 "Foo", because null is concatenated as empty.
		/// </summary>
		public static caldd qypol(string p0, string p1)
		{
			caldd serializer = zdnuw.qjndl<caldd>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new caldd(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public caldd(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, zxsfx p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region wbgsa
	/// <summary>
	/// Serializer for jqbwq items.
	/// </summary>
	internal class wbgsa : zwjyt<jqbwq>
	{
		private lzdko responseSerializer;

		public static wbgsa joyax(string p0, string p1)
		{
			wbgsa serializer = zdnuw.qjndl<wbgsa>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new wbgsa(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public wbgsa(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Both guards read efknt, so within one pass the start and end calls stay paired.
		/// </summary>
		public override void pkhrh(XmlWriter p0, jqbwq p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region dijmt
	/// <summary>
	/// Serializer for uiwqm items.
	/// </summary>
	internal class dijmt : zwjyt<uiwqm>
	{
		private lzdko responseSerializer;

		public static dijmt cgcna(string p0, string p1)
		{
			dijmt serializer = zdnuw.qjndl<dijmt>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new dijmt(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public dijmt(string p0, string p1)
			: base(p0, p1)
		{
			// The same p1 goes to base(p0, p1) and to the inner lookup, so wrapper and inner
			// serializer share one second argument.
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, uiwqm p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region xztpc
	/// <summary>
	/// Serializer for wvybu items.
	/// </summary>
	internal class xztpc : zwjyt<wvybu>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// The generic argument of qjndl names the type being asked for, so the lookup is asked for
		/// an xztpc.
		/// </summary>
		public static xztpc kshve(string p0, string p1)
		{
			xztpc serializer = zdnuw.qjndl<xztpc>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new xztpc(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public xztpc(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, wvybu p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region pmgcs
	/// <summary>
	/// Serializer for ioseb items.
	/// </summary>
	internal class pmgcs : zwjyt<ioseb>
	{
		private lzdko responseSerializer;

		public static pmgcs aydac(string p0, string p1)
		{
			pmgcs serializer = zdnuw.qjndl<pmgcs>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new pmgcs(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public pmgcs(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Beyond reading efknt and kpdfx, the only state touched is the inner serializer, so one
		/// instance can write many items in turn.
		/// </summary>
		public override void pkhrh(XmlWriter p0, ioseb p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region exxih
	/// <summary>
	/// Serializer for mwlut items.
	/// </summary>
	internal class exxih : zwjyt<mwlut>
	{
		private lzdko responseSerializer;

		public static exxih czmay(string p0, string p1)
		{
			exxih serializer = zdnuw.qjndl<exxih>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new exxih(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Constructing an exxih can create and register an lzdko as a side effect, when none is
		/// found under p1 plus a slash.
		/// </summary>
		public exxih(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, mwlut p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region behty
	/// <summary>
	/// Serializer for yzynp items.
	/// </summary>
	internal class behty : zwjyt<yzynp>
	{
		private lzdko responseSerializer;

		public static behty ubfci(string p0, string p1)
		{
			behty serializer = zdnuw.qjndl<behty>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new behty(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public behty(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// The item is typed yzynp but handed to lzdko.pkhrh, which takes a kshzs, so this compiles
		/// only if yzynp converts to kshzs.
		/// </summary>
		public override void pkhrh(XmlWriter p0, yzynp p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region kifdw
	/// <summary>
	/// Serializer for sjtpv items.
	/// </summary>
	internal class kifdw : zwjyt<sjtpv>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// p0 "A" with p1 "B" gives the key "B/A", and swapping them gives "A/B", so argument order
		/// matters.
		/// </summary>
		public static kifdw orbdn(string p0, string p1)
		{
			kifdw serializer = zdnuw.qjndl<kifdw>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new kifdw(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public kifdw(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, sjtpv p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region rnqho
	/// <summary>
	/// Serializer for qdclo items.
	/// </summary>
	internal class rnqho : zwjyt<qdclo>
	{
		private lzdko responseSerializer;

		public static rnqho fwass(string p0, string p1)
		{
			rnqho serializer = zdnuw.qjndl<rnqho>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new rnqho(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public rnqho(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// The prefix is computed from kpdfx through wifll.ivrkb on each call rather than stored.
		/// </summary>
		public override void pkhrh(XmlWriter p0, qdclo p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region lxmms
	/// <summary>
	/// Serializer for ofbhk items.
	/// </summary>
	internal class lxmms : zwjyt<ofbhk>
	{
		private lzdko responseSerializer;

		public static lxmms krfyf(string p0, string p1)
		{
			lxmms serializer = zdnuw.qjndl<lxmms>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new lxmms(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The inner serializer comes from lzdko.mezjz rather than the lzdko constructor, so it
		/// goes through zdnuw like the wrapper itself.
		/// </summary>
		public lxmms(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, ofbhk p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region ctler
	/// <summary>
	/// Serializer for enabg items.
	/// </summary>
	internal class ctler : zwjyt<enabg>
	{
		private lzdko responseSerializer;

		public static ctler fcila(string p0, string p1)
		{
			ctler serializer = zdnuw.qjndl<ctler>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new ctler(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public ctler(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Only element markup is written at this level; everything inside comes from lzdko and
		/// jdbld.
		/// </summary>
		public override void pkhrh(XmlWriter p0, enabg p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region jzbxj
	/// <summary>
	/// Serializer for phnqn items.
	/// </summary>
	internal class jzbxj : zwjyt<phnqn>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// A new jzbxj fetches its inner lzdko inside the constructor, before ccelz registers the
		/// jzbxj.
		/// </summary>
		public static jzbxj siorj(string p0, string p1)
		{
			jzbxj serializer = zdnuw.qjndl<jzbxj>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new jzbxj(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public jzbxj(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, phnqn p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region hfsud
	/// <summary>
	/// Serializer for gxlva items.
	/// </summary>
	internal class hfsud : zwjyt<gxlva>
	{
		private lzdko responseSerializer;

		public static hfsud jcegg(string p0, string p1)
		{
			hfsud serializer = zdnuw.qjndl<hfsud>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new hfsud(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public hfsud(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// A gxlva whose xsjvj is null produces only wrapper elements, or nothing if neither level
		/// has efknt set.
		/// </summary>
		public override void pkhrh(XmlWriter p0, gxlva p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region qqgoj
	/// <summary>
	/// Serializer for uqzud items.
	/// </summary>
	internal class qqgoj : zwjyt<uqzud>
	{
		private lzdko responseSerializer;

		public static qqgoj pddtx(string p0, string p1)
		{
			qqgoj serializer = zdnuw.qjndl<qqgoj>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new qqgoj(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Each new qqgoj runs the inner lookup, but zdnuw can return an lzdko that is already
		/// cached under that key.
		/// </summary>
		public qqgoj(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, uqzud p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region qzlkf
	/// <summary>
	/// Serializer for uagkm items.
	/// </summary>
	internal class qzlkf : zwjyt<uagkm>
	{
		private lzdko responseSerializer;

		public static qzlkf lfztk(string p0, string p1)
		{
			qzlkf serializer = zdnuw.qjndl<qzlkf>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new qzlkf(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public qzlkf(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Writes into whatever element the caller has open on p0. Outer elements and the writer
		/// itself stay the caller's to close.
		/// </summary>
		public override void pkhrh(XmlWriter p0, uagkm p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region juvwo
	/// <summary>
	/// Serializer for gsozn items.
	/// </summary>
	internal class juvwo : zwjyt<gsozn>
	{
		private lzdko responseSerializer;

		public static juvwo tdlqr(string p0, string p1)
		{
			juvwo serializer = zdnuw.qjndl<juvwo>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new juvwo(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public juvwo(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// The wrapper's start tag comes before any element lzdko writes, so the outer efknt
		/// element encloses the content even when names coincide.
		/// </summary>
		public override void pkhrh(XmlWriter p0, gsozn p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region ibijq
	/// <summary>
	/// Serializer for pcifl items.
	/// </summary>
	internal class ibijq : zwjyt<pcifl>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// The key puts p1 before p0, the reverse of the factory's parameter order.
		/// </summary>
		public static ibijq cdwfm(string p0, string p1)
		{
			ibijq serializer = zdnuw.qjndl<ibijq>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new ibijq(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public ibijq(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, pcifl p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region dfjlk
	/// <summary>
	/// Serializer for yemca items.
	/// </summary>
	internal class dfjlk : zwjyt<yemca>
	{
		private lzdko responseSerializer;

		public static dfjlk fwdfc(string p0, string p1)
		{
			dfjlk serializer = zdnuw.qjndl<dfjlk>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new dfjlk(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public dfjlk(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// Writes go straight to p0 with no flush here, so flushing the writer is left to the
		/// caller.
		/// </summary>
		public override void pkhrh(XmlWriter p0, yemca p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region juoxc
	/// <summary>
	/// Serializer for lmqjh items.
	/// </summary>
	internal class juoxc : zwjyt<lmqjh>
	{
		private lzdko responseSerializer;

		public static juoxc xkhqy(string p0, string p1)
		{
			juoxc serializer = zdnuw.qjndl<juoxc>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new juoxc(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Both the base constructor and the inner lookup get the caller's strings unchanged, with
		/// no trimming or checks here.
		/// </summary>
		public juoxc(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, lmqjh p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region ipcig
	/// <summary>
	/// Serializer for qwsup items.
	/// </summary>
	internal class ipcig : zwjyt<qwsup>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// Only a null from the lookup creates an instance; any non-null result is returned.
		/// </summary>
		public static ipcig dwakg(string p0, string p1)
		{
			ipcig serializer = zdnuw.qjndl<ipcig>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new ipcig(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public ipcig(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, qwsup p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region uggbj
	/// <summary>
	/// Serializer for xfowb items.
	/// </summary>
	internal class uggbj : zwjyt<xfowb>
	{
		private lzdko responseSerializer;

		public static uggbj swrsh(string p0, string p1)
		{
			uggbj serializer = zdnuw.qjndl<uggbj>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new uggbj(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public uggbj(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// With efknt "Outer" and lzdko's efknt null, the output is an Outer element holding the
		/// ResponseMessages element.
		/// </summary>
		public override void pkhrh(XmlWriter p0, xfowb p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region ihaca
	/// <summary>
	/// Serializer for aepct items.
	/// </summary>
	internal class ihaca : zwjyt<aepct>
	{
		private lzdko responseSerializer;

		public static ihaca agzzo(string p0, string p1)
		{
			ihaca serializer = zdnuw.qjndl<ihaca>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new ihaca(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The inner lzdko is resolved at construction, so an lzdko registered later under the same
		/// key does not reach this instance.
		/// </summary>
		public ihaca(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, aepct p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region jlyre
	/// <summary>
	/// Serializer for ovnpj items.
	/// </summary>
	internal class jlyre : zwjyt<ovnpj>
	{
		private lzdko responseSerializer;

		public static jlyre dixtk(string p0, string p1)
		{
			jlyre serializer = zdnuw.qjndl<jlyre>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new jlyre(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public jlyre(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// The inner call receives the same writer, so its elements land inside this class's
		/// wrapper when one was opened.
		/// </summary>
		public override void pkhrh(XmlWriter p0, ovnpj p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region wrvwo
	/// <summary>
	/// Serializer for nywpr items.
	/// </summary>
	internal class wrvwo : zwjyt<nywpr>
	{
		private lzdko responseSerializer;

		/// <summary>
		/// An earlier call built the returned instance only if its arguments produced the same key
		/// string.
		/// </summary>
		public static wrvwo fniea(string p0, string p1)
		{
			wrvwo serializer = zdnuw.qjndl<wrvwo>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new wrvwo(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public wrvwo(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, nywpr p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region mxxyv
	/// <summary>
	/// Serializer for ijdfl items.
	/// </summary>
	internal class mxxyv : zwjyt<ijdfl>
	{
		private lzdko responseSerializer;

		public static mxxyv emzeg(string p0, string p1)
		{
			mxxyv serializer = zdnuw.qjndl<mxxyv>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new mxxyv(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public mxxyv(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// This method only passes the ijdfl on, so all item-specific output comes from lzdko's
		/// handling of xsjvj.
		/// </summary>
		public override void pkhrh(XmlWriter p0, ijdfl p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region bmfdt
	/// <summary>
	/// Serializer for gzpec items.
	/// </summary>
	internal class bmfdt : zwjyt<gzpec>
	{
		private lzdko responseSerializer;

		public static bmfdt pbcds(string p0, string p1)
		{
			bmfdt serializer = zdnuw.qjndl<bmfdt>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new bmfdt(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// p0 goes only to the base constructor; the inner serializer is keyed by p1 alone.
		/// </summary>
		public bmfdt(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		public override void pkhrh(XmlWriter p0, gzpec p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region apjqb
	/// <summary>
	/// Serializer for heqbf items.
	/// </summary>
	internal class apjqb : zwjyt<heqbf>
	{
		private lzdko responseSerializer;

		public static apjqb atefz(string p0, string p1)
		{
			apjqb serializer = zdnuw.qjndl<apjqb>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new apjqb(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public apjqb(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// With efknt null, no wrapper is added, so the inner markup stays at the caller's current
		/// element level.
		/// </summary>
		public override void pkhrh(XmlWriter p0, heqbf p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion

	#region wsawo
	/// <summary>
	/// Serializer for ldiua items, following the same factory, constructor and write pattern as the
	/// wrappers above.
	/// </summary>
	internal class wsawo : zwjyt<ldiua>
	{
		private lzdko responseSerializer;

		public static wsawo pbjjg(string p0, string p1)
		{
			wsawo serializer = zdnuw.qjndl<wsawo>(p1 + "/" + p0);
			if (serializer == null)
			{
				serializer = new wsawo(p0, p1);
				zdnuw.ccelz(serializer);
			}
			return serializer;
		}

		public wsawo(string p0, string p1)
			: base(p0, p1)
		{
			responseSerializer = lzdko.mezjz(null, p1);
		}

		/// <summary>
		/// The write order is the start element if any, then lzdko's content, then the end element
		/// if any.
		/// </summary>
		public override void pkhrh(XmlWriter p0, ldiua p1)
		{
			if (efknt != null)
			{
				p0.WriteStartElement(wifll.ivrkb(kpdfx), efknt, kpdfx);
			}
			responseSerializer.pkhrh(p0, p1);
			if (efknt != null)
			{
				p0.WriteEndElement();
			}
		}
	}
	#endregion
}
