/*
 * Writes XML for a family of response values. Each class is a typed sqdeb writer that, when zimpc
 * is non-null, opens a wrapper element in the xtwsz namespace, writes the body, and then closes
 * the wrapper. lfknq does the real work: it writes the egffb part of an fpoem through an fkuqz
 * writer for a ResponseMessages element. Every other class holds an lfknq fetched with a null
 * element name and passes its whole value to it. All classes get instances through a static
 * factory that asks zisuh.wrqqn for one under the key namespace + "/" + elementName; when that
 * returns null, the factory builds one and hands it to zisuh.gbcdu before returning it.
 */
using System.Xml;

namespace xxeeh {
	/// <summary>
	/// Writer for fpoem values, and the inner writer that every other class in this namespace block
	/// delegates to, so a change to its output reaches all of them.
	/// </summary>
	internal class lfknq : sqdeb<fpoem> {
		// Fields

		private fkuqz responseMessagesWriter;

		// Methods

		public static lfknq hothw(string elementName, string xmlNamespace) {
			// The key joins namespace and element name with a slash: namespace "ns" and element
			// "Item" give "ns/Item". A null element name gives "ns/", because C# concatenates null
			// as an empty string.
			lfknq serializer = zisuh.wrqqn<lfknq>(xmlNamespace + "/" + elementName);
			// A new writer is built only when the lookup returns null; the assignment inside the
			// call means the reference returned below is that same new instance.
			if (serializer == null) zisuh.gbcdu(serializer = new lfknq(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public lfknq(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {}

		// Methods

		public override void mrrhq(XmlWriter writer, fpoem value) {
			// The wrapper is written only when zimpc is non-null, with its prefix taken from
			// xhyby.ddnpf applied to xtwsz. When zimpc is null, the content goes straight into
			// whatever element the caller has open.
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// A null egffb writes nothing here, leaving an empty wrapper element, or no output at
			// all when zimpc is also null.
			if (value.egffb != null) {
				// The fkuqz writer is fetched on every call for a fixed ResponseMessages element
				// in a fixed messages namespace URI. It is stored in the field, replacing any
				// earlier one, and the field is read only on the next line.
				this.responseMessagesWriter = fkuqz.kexpm("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.responseMessagesWriter.mrrhq(writer, value.egffb);
			}
			// Closes the wrapper under the same test that opened it, so start and end calls on the
			// XmlWriter stay balanced.
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for sxikk values that adds an optional wrapper of its own around lfknq output. The
	/// value is passed to an lfknq parameter typed fpoem, so sxikk must convert to fpoem for this
	/// to compile.
	/// </summary>
	internal class neqaw : sqdeb<sxikk> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static neqaw sryfc(string elementName, string xmlNamespace) {
			// Same lookup-or-create pattern as lfknq.hothw with the key built the same way, so an
			// neqaw and an lfknq given equal namespace and element name produce equal keys.
			neqaw serializer = zisuh.wrqqn<neqaw>(xmlNamespace + "/" + elementName);
			// A new neqaw is built only when the lookup returns null, and its constructor in turn
			// obtains an inner lfknq through lfknq.hothw.
			if (serializer == null) zisuh.gbcdu(serializer = new neqaw(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public neqaw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The inner lfknq is requested with a null element name and this writer's namespace,
			// giving the key xmlNamespace + "/". Every sibling class below requests that same key
			// for a given namespace.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, sxikk value) {
			// Opens this writer's own wrapper before the inner lfknq writes anything, so the lfknq
			// output nests inside it.
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// The whole sxikk value goes to lfknq, which writes only its egffb part.
			this.responseWriter.mrrhq(writer, value);
			// Closed under the same zimpc test as the start, and only after the inner writer has
			// finished.
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for lpmgg values, with the same shape as neqaw: an optional wrapper from zimpc and
	/// xtwsz, a body delegated to an lfknq, and lpmgg convertible to fpoem.
	/// </summary>
	internal class zbisb : sqdeb<lpmgg> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static zbisb qenfa(string elementName, string xmlNamespace) {
			// Example key: namespace "ns" with element "Reply" gives "ns/Reply".
			zbisb serializer = zisuh.wrqqn<zbisb>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new zbisb(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public zbisb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Requested once per new zbisb, with the null element name that yields the shared
			// "namespace/" key.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, lpmgg value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// The order is start element, inner output, end element; ending first would leave the
			// lfknq content outside the wrapper.
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for oxzax values, delegating its body to the lfknq fetched for its namespace.
	/// </summary>
	internal class kbnou : sqdeb<oxzax> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static kbnou jgpwy(string elementName, string xmlNamespace) {
			kbnou serializer = zisuh.wrqqn<kbnou>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new kbnou(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public kbnou(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Built once for each new kbnou, with the same inner key every sibling writer in this
			// namespace requests.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, oxzax value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for syehy values; when zimpc is null it adds no markup of its own, and its output is
	/// exactly the inner lfknq output.
	/// </summary>
	internal class xftkm : sqdeb<syehy> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static xftkm uzqlp(string elementName, string xmlNamespace) {
			xftkm serializer = zisuh.wrqqn<xftkm>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new xftkm(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public xftkm(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Namespace "ns" gives the inner key "ns/" here, the same as for every other class.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, syehy value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for pamdx values; pamdx must convert to fpoem, since the value is handed unchanged to
	/// lfknq.mrrhq.
	/// </summary>
	internal class jypms : sqdeb<pamdx> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static jypms xdlkm(string elementName, string xmlNamespace) {
			// A null from zisuh.wrqqn is the only case that builds a new jypms.
			jypms serializer = zisuh.wrqqn<jypms>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new jypms(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public jypms(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, pamdx value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for onqpx values, following the same wrapper-then-delegate pattern.
	/// </summary>
	internal class vjdkw : sqdeb<onqpx> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static vjdkw drgoj(string elementName, string xmlNamespace) {
			vjdkw serializer = zisuh.wrqqn<vjdkw>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new vjdkw(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public vjdkw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, onqpx value) {
			// The wrapper prefix comes from xhyby.ddnpf of this writer's own namespace, not from
			// the inner lfknq.
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for rsjfr values, whose body is written by the inner lfknq.
	/// </summary>
	internal class fgvxx : sqdeb<rsjfr> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static fgvxx yrkke(string elementName, string xmlNamespace) {
			fgvxx serializer = zisuh.wrqqn<fgvxx>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new fgvxx(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public fgvxx(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The inner writer's namespace is this writer's namespace, so nested output uses one
			// namespace throughout.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, rsjfr value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for gwfqp values; gwfqp must convert to fpoem for the delegating call to compile.
	/// </summary>
	internal class fgikl : sqdeb<gwfqp> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static fgikl nwbgn(string elementName, string xmlNamespace) {
			fgikl serializer = zisuh.wrqqn<fgikl>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new fgikl(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public fgikl(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, gwfqp value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// Only the egffb part of the gwfqp value reaches the output, through lfknq.
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for usaqo values, again an optional wrapper around lfknq output.
	/// </summary>
	internal class wbpwp : sqdeb<usaqo> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static wbpwp hwwxy(string elementName, string xmlNamespace) {
			// Namespace "ns" with element "X" gives the key "ns/X".
			wbpwp serializer = zisuh.wrqqn<wbpwp>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new wbpwp(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public wbpwp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, usaqo value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for aovps values, built and delegated like its siblings.
	/// </summary>
	internal class rakrc : sqdeb<aovps> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static rakrc arycg(string elementName, string xmlNamespace) {
			rakrc serializer = zisuh.wrqqn<rakrc>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new rakrc(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public rakrc(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, aovps value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			// The end element is written only if the matching start was written above.
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for hywfb values; hywfb must convert to fpoem.
	/// </summary>
	internal class ggbmo : sqdeb<hywfb> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static ggbmo kpkrb(string elementName, string xmlNamespace) {
			ggbmo serializer = zisuh.wrqqn<ggbmo>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new ggbmo(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public ggbmo(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// A null element name here is what makes the inner key end in "/".
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, hywfb value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for tiejc values, delegating its body to lfknq.
	/// </summary>
	internal class rkcih : sqdeb<tiejc> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static rkcih xztii(string elementName, string xmlNamespace) {
			rkcih serializer = zisuh.wrqqn<rkcih>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new rkcih(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public rkcih(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, tiejc value) {
			// With zimpc set, the output is this wrapper containing whatever lfknq writes.
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for dwowt values, built through the same lookup-or-create factory.
	/// </summary>
	internal class hernh : sqdeb<dwowt> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static hernh hzstm(string elementName, string xmlNamespace) {
			// Same key rule: namespace plus "/" plus element name.
			hernh serializer = zisuh.wrqqn<hernh>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new hernh(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public hernh(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, dwowt value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for jxcoi values; jxcoi must convert to fpoem.
	/// </summary>
	internal class deweb : sqdeb<jxcoi> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static deweb rguut(string elementName, string xmlNamespace) {
			deweb serializer = zisuh.wrqqn<deweb>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new deweb(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public deweb(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, jxcoi value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// A null egffb on the jxcoi value leaves this writer's wrapper empty.
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for dsmmn values, following the same shape as the classes above.
	/// </summary>
	internal class rwcmp : sqdeb<dsmmn> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static rwcmp ahafg(string elementName, string xmlNamespace) {
			rwcmp serializer = zisuh.wrqqn<rwcmp>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new rwcmp(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public rwcmp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// Requests the lfknq for key xmlNamespace + "/", shared with every sibling.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, dsmmn value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for ttpjn values, delegating to lfknq.
	/// </summary>
	internal class giojp : sqdeb<ttpjn> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static giojp wqttq(string elementName, string xmlNamespace) {
			giojp serializer = zisuh.wrqqn<giojp>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new giojp(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public giojp(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, ttpjn value) {
			// The wrapper is skipped entirely when zimpc is null.
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for lkotq values; lkotq must convert to fpoem.
	/// </summary>
	internal class qneaj : sqdeb<lkotq> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static qneaj mtzmd(string elementName, string xmlNamespace) {
			// A new qneaj is created only when zisuh.wrqqn returns null.
			qneaj serializer = zisuh.wrqqn<qneaj>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new qneaj(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public qneaj(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, lkotq value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for bskfb values, with the same wrapper-then-delegate pattern.
	/// </summary>
	internal class ceckd : sqdeb<bskfb> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static ceckd rxuvj(string elementName, string xmlNamespace) {
			ceckd serializer = zisuh.wrqqn<ceckd>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new ceckd(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public ceckd(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, bskfb value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			// Kept under the same test as the start, so the XmlWriter's element nesting stays
			// balanced.
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for aoang values, delegating its body to lfknq.
	/// </summary>
	internal class rviey : sqdeb<aoang> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static rviey yaukc(string elementName, string xmlNamespace) {
			rviey serializer = zisuh.wrqqn<rviey>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new rviey(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public rviey(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// The inner key for namespace "ns" is "ns/", as for every other class here.
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, aoang value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for xhrxv values; xhrxv must convert to fpoem.
	/// </summary>
	internal class bveba : sqdeb<xhrxv> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static bveba qzrhv(string elementName, string xmlNamespace) {
			bveba serializer = zisuh.wrqqn<bveba>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new bveba(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public bveba(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, xhrxv value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// Passes the value on unchanged; lfknq writes only its egffb part.
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Writer for zyhad values, the last writer here with the same structure.
	/// </summary>
	internal class ieyjk : sqdeb<zyhad> {
		// Fields

		private lfknq responseWriter;

		// Methods

		public static ieyjk bovdx(string elementName, string xmlNamespace) {
			// Namespace "ns" with element "Z" gives the key "ns/Z".
			ieyjk serializer = zisuh.wrqqn<ieyjk>(xmlNamespace + "/" + elementName);
			if (serializer == null) zisuh.gbcdu(serializer = new ieyjk(elementName, xmlNamespace));
			return serializer;
		}

		// Constructors

		public ieyjk(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			this.responseWriter = lfknq.hothw(null, xmlNamespace);
		}

		// Methods

		public override void mrrhq(XmlWriter writer, zyhad value) {
			if (this.zimpc != null) writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			// Output is this writer's optional wrapper around lfknq's ResponseMessages content.
			this.responseWriter.mrrhq(writer, value);
			if (this.zimpc != null) writer.WriteEndElement();
		}
	}
}
