/*
 * Serializes a family of response objects to XML through an XmlWriter. Each class gets its
 * instance from a static factory. The factory first asks lqjbm.rgdlf for an instance under the key
 * ns + "/" + name, and only builds a new one and passes it to lqjbm.uqhxb when that lookup returns
 * null. jwcwl does the real work: it optionally opens an element and writes the value's xtkne
 * member with an asdki serializer for "ResponseMessages". Every other class is a wrapper whose
 * constructor gets a null-named jwcwl for the same namespace, and whose zwuvz opens its own
 * optional element and passes the value on to that jwcwl.
 */
namespace snsrg
{
	using System.Xml;
	using Rebex;

	#pragma warning disable 1591

	/// <summary>
	/// jwcwl is the pphyj serializer for fcfuh values and the one place where the xtkne member is
	/// turned into XML; each wrapper below passes its value on to it.
	/// </summary>
	internal class jwcwl : pphyj<fcfuh>
	{
		/// <summary>
		/// Holds the asdki serializer fetched by the last zwuvz call whose value had a non-null
		/// xtkne. Each such call overwrites it, and nothing else in this class reads it.
		/// </summary>
		private asdki responseMessagesSerializer;

		/// <summary>
		/// Returns the instance rgdlf finds under the key, or builds one. Example: ns "n" and name
		/// "R" give the key "n/R". The wrappers pass a null name, and since C# concatenates null as
		/// an empty string, their key is "n/".
		/// </summary>
		public static jwcwl jouad(string name, string ns)
		{
			jwcwl serializer = lqjbm.rgdlf<jwcwl>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new jwcwl(name, ns);
				// The new instance is passed to lqjbm.uqhxb and then returned, so the caller holds
				// the same object that was just handed to lqjbm.
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Only forwards name and ns to pphyj. Code that calls this constructor directly skips the
		/// rgdlf lookup and the uqhxb call made by jouad.
		/// </summary>
		public jwcwl(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// Writes up to three parts in order: an optional start tag with local name vldsf in
		/// namespace ywmza, then the ResponseMessages content, then the matching end tag. value
		/// must not be null, because its xtkne member is read without a check.
		/// </summary>
		public override void zwuvz(XmlWriter writer, fcfuh value)
		{
			// The start and end tags are guarded by the same vldsf test, so a tag opened here is
			// closed below as long as vldsf does not change during the call. When vldsf is null,
			// the content goes straight into whatever element the caller has open.
			if (vldsf != null)
			{
				// The prefix is wnhyv.kmhpf applied to ywmza, and the same ywmza is passed as the
				// namespace URI, so the prefix and the namespace are derived from one value.
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// If xtkne is null, nothing is written between the tags, which gives an empty element.
			// If vldsf is also null, nothing is written at all.
			if (value.xtkne != null)
			{
				// The asdki serializer is fetched on every such call rather than in the
				// constructor. Its element name and namespace are fixed literals and do not depend
				// on this instance's ns.
				responseMessagesSerializer = asdki.illdc("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessagesSerializer.zwuvz(writer, value.xtkne);
			}
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// qvxsp serializes hqgix values. hqgix must convert implicitly to fcfuh, because zwuvz passes
	/// the value as it is to jwcwl.zwuvz.
	/// </summary>
	internal class qvxsp : pphyj<hqgix>
	{
		/// <summary>
		/// Assigned once in the constructor and never changed afterwards. It holds the null-named
		/// jwcwl for this serializer's namespace.
		/// </summary>
		private jwcwl responseSerializer;

		/// <summary>
		/// Follows the same lookup-then-create pattern as jwcwl.jouad, with qvxsp as the type
		/// argument to rgdlf.
		/// </summary>
		public static qvxsp cnbrc(string name, string ns)
		{
			qvxsp serializer = lqjbm.rgdlf<qvxsp>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new qvxsp(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public qvxsp(string name, string ns) : base(name, ns)
		{
			// A null name gives the lookup key ns + "/", so wrappers built for the same ns ask
			// rgdlf for the same key. The jwcwl is obtained here, before any zwuvz call needs it.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// Output nests as follows: this wrapper's element if vldsf is set, then jwcwl's element if
		/// its own vldsf is set, then ResponseMessages.
		/// </summary>
		public override void zwuvz(XmlWriter writer, hqgix value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// jfubn writes nidcb values by wrapping them in its own optional element and letting a jwcwl
	/// write the content.
	/// </summary>
	internal class jfubn : pphyj<nidcb>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Returns the instance rgdlf finds for ns + "/" + name. Otherwise it builds one and passes
		/// it to lqjbm.uqhxb before returning it.
		/// </summary>
		public static jfubn vztrz(string name, string ns)
		{
			jfubn serializer = lqjbm.rgdlf<jfubn>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new jfubn(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public jfubn(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, nidcb value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// The nidcb is passed where an fcfuh is expected, so only its fcfuh side, in
			// particular xtkne, reaches the output.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// kfoyr serializes xmbok values and adds nothing beyond an optional element around the jwcwl
	/// output.
	/// </summary>
	internal class kfoyr : pphyj<xmbok>
	{
		private jwcwl responseSerializer;

		public static kfoyr zrtmv(string name, string ns)
		{
			kfoyr serializer = lqjbm.rgdlf<kfoyr>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new kfoyr(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public kfoyr(string name, string ns) : base(name, ns)
		{
			// Since the jwcwl comes from jouad, an instance that rgdlf already returns for the key
			// is reused instead of being built again.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, xmbok value)
		{
			// With vldsf null, no tags of this class are written, and the output is exactly what
			// jwcwl writes.
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// sqcci serializes cfhuq values. Its only state is the jwcwl it passes them to.
	/// </summary>
	internal class sqcci : pphyj<cfhuq>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Example: ns "n" and name "S" look up "n/S". A null result leads to new sqcci("S", "n")
		/// being passed to uqhxb and returned.
		/// </summary>
		public static sqcci qvnpz(string name, string ns)
		{
			sqcci serializer = lqjbm.rgdlf<sqcci>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new sqcci(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public sqcci(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, cfhuq value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// The call sits between the start and end tags, so whatever jwcwl writes becomes the
			// child content of this element.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// ktccq serializes ysobi values and, like the classes around it, only decides whether to add
	/// an outer element.
	/// </summary>
	internal class ktccq : pphyj<ysobi>
	{
		private jwcwl responseSerializer;

		public static ktccq dqdzy(string name, string ns)
		{
			ktccq serializer = lqjbm.rgdlf<ktccq>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new ktccq(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public ktccq(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// There is no try/finally here. If the jwcwl call throws after the start tag is written,
		/// WriteEndElement is not reached for this element.
		/// </summary>
		public override void zwuvz(XmlWriter writer, ysobi value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// fnxxs serializes brdao values through the shared jwcwl pattern.
	/// </summary>
	internal class fnxxs : pphyj<brdao>
	{
		private jwcwl responseSerializer;

		public static fnxxs lydzn(string name, string ns)
		{
			fnxxs serializer = lqjbm.rgdlf<fnxxs>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new fnxxs(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public fnxxs(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, brdao value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// value is passed on without a null check. jwcwl.zwuvz reads value.xtkne, so a null
			// brdao fails there.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// zgtix serializes fwynn values, wrapping the jwcwl output in an optional element.
	/// </summary>
	internal class zgtix : pphyj<fwynn>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// If rgdlf already returns an instance, no object is created and uqhxb is not called.
		/// </summary>
		public static zgtix wnwir(string name, string ns)
		{
			zgtix serializer = lqjbm.rgdlf<zgtix>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new zgtix(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public zgtix(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, fwynn value)
		{
			if (vldsf != null)
			{
				// The element prefix comes from wnhyv.kmhpf(ywmza), the same derivation jwcwl uses
				// for its own element.
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// etixa serializes gftzc values. gftzc must convert implicitly to fcfuh for the delegation to
	/// compile.
	/// </summary>
	internal class etixa : pphyj<gftzc>
	{
		private jwcwl responseSerializer;

		public static etixa xvbje(string name, string ns)
		{
			etixa serializer = lqjbm.rgdlf<etixa>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new etixa(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public etixa(string name, string ns) : base(name, ns)
		{
			// The jwcwl is fetched with the namespace this etixa was built with, not a fixed one.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, gftzc value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// wzhqz serializes smzew values by delegating to jwcwl.
	/// </summary>
	internal class wzhqz : pphyj<smzew>
	{
		private jwcwl responseSerializer;

		public static wzhqz xmoqh(string name, string ns)
		{
			wzhqz serializer = lqjbm.rgdlf<wzhqz>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new wzhqz(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public wzhqz(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// Writes no data of its own. Everything other than its optional tags comes from the fcfuh
		/// view of the smzew.
		/// </summary>
		public override void zwuvz(XmlWriter writer, smzew value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// hkvlv serializes fhuxb values through an optional outer element.
	/// </summary>
	internal class hkvlv : pphyj<fhuxb>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// ofveg is the cache-aware entry point. Calling the constructor directly skips the rgdlf
		/// lookup.
		/// </summary>
		public static hkvlv ofveg(string name, string ns)
		{
			hkvlv serializer = lqjbm.rgdlf<hkvlv>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new hkvlv(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public hkvlv(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, fhuxb value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// rbfek serializes gpwho values by delegating to jwcwl.
	/// </summary>
	internal class rbfek : pphyj<gpwho>
	{
		private jwcwl responseSerializer;

		public static rbfek ckprv(string name, string ns)
		{
			rbfek serializer = lqjbm.rgdlf<rbfek>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new rbfek(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public rbfek(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// Both vldsf tests read the same member, so the start and end tags are either both written
		/// or both skipped while vldsf stays unchanged.
		/// </summary>
		public override void zwuvz(XmlWriter writer, gpwho value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// lmloj serializes ynixg values by delegating to jwcwl.
	/// </summary>
	internal class lmloj : pphyj<ynixg>
	{
		private jwcwl responseSerializer;

		public static lmloj dhzyy(string name, string ns)
		{
			lmloj serializer = lqjbm.rgdlf<lmloj>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new lmloj(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public lmloj(string name, string ns) : base(name, ns)
		{
			// Every wrapper constructor passes null as the name here, so the key it uses depends
			// only on ns.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, ynixg value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// qdhls serializes grqul values by delegating to jwcwl.
	/// </summary>
	internal class qdhls : pphyj<grqul>
	{
		private jwcwl responseSerializer;

		public static qdhls bcypp(string name, string ns)
		{
			qdhls serializer = lqjbm.rgdlf<qdhls>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new qdhls(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public qdhls(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// An empty xtkne in the grqul still produces this element's tags when vldsf is set, with
		/// nothing inside them.
		/// </summary>
		public override void zwuvz(XmlWriter writer, grqul value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// cnoxu serializes oowtr values by delegating to jwcwl.
	/// </summary>
	internal class cnoxu : pphyj<oowtr>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Example: ns "n" with a null name looks up "n/", the same key that jwcwl.jouad(null, "n")
		/// uses.
		/// </summary>
		public static cnoxu bohnp(string name, string ns)
		{
			cnoxu serializer = lqjbm.rgdlf<cnoxu>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new cnoxu(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public cnoxu(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, oowtr value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// gelmx serializes lobsl values by delegating to jwcwl.
	/// </summary>
	internal class gelmx : pphyj<lobsl>
	{
		private jwcwl responseSerializer;

		public static gelmx exqrc(string name, string ns)
		{
			gelmx serializer = lqjbm.rgdlf<gelmx>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new gelmx(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public gelmx(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, lobsl value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// The lobsl reaches jwcwl through an implicit conversion to fcfuh.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// zuysq serializes vqqki values by delegating to jwcwl.
	/// </summary>
	internal class zuysq : pphyj<vqqki>
	{
		private jwcwl responseSerializer;

		public static zuysq ndkxt(string name, string ns)
		{
			zuysq serializer = lqjbm.rgdlf<zuysq>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new zuysq(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public zuysq(string name, string ns) : base(name, ns)
		{
			// The jwcwl is obtained in the constructor so that zwuvz does no lookups for its own
			// delegate.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, vqqki value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// oeogt serializes bbcmu values by delegating to jwcwl.
	/// </summary>
	internal class oeogt : pphyj<bbcmu>
	{
		private jwcwl responseSerializer;

		public static oeogt bgosq(string name, string ns)
		{
			oeogt serializer = lqjbm.rgdlf<oeogt>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new oeogt(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public oeogt(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, bbcmu value)
		{
			// When vldsf is null, the bbcmu content is written into the caller's currently open
			// element.
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// grosi serializes vrpdc values by delegating to jwcwl.
	/// </summary>
	internal class grosi : pphyj<vrpdc>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Returns the registered grosi for ns + "/" + name, or a new one that has just been passed
		/// to uqhxb.
		/// </summary>
		public static grosi qrpob(string name, string ns)
		{
			grosi serializer = lqjbm.rgdlf<grosi>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new grosi(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public grosi(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, vrpdc value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// zapix serializes qymhc values by delegating to jwcwl.
	/// </summary>
	internal class zapix : pphyj<qymhc>
	{
		private jwcwl responseSerializer;

		public static zapix yycfe(string name, string ns)
		{
			zapix serializer = lqjbm.rgdlf<zapix>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new zapix(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public zapix(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, qymhc value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// If this call throws, the start tag written above stays open, because no try/finally
			// closes it.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// xjuxb serializes kqdab values by delegating to jwcwl.
	/// </summary>
	internal class xjuxb : pphyj<kqdab>
	{
		private jwcwl responseSerializer;

		public static xjuxb dfxle(string name, string ns)
		{
			xjuxb serializer = lqjbm.rgdlf<xjuxb>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new xjuxb(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public xjuxb(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, kqdab value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// A null kqdab is not checked here and fails when jwcwl reads its xtkne.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// qrktu serializes afxdk values by delegating to jwcwl.
	/// </summary>
	internal class qrktu : pphyj<afxdk>
	{
		private jwcwl responseSerializer;

		public static qrktu ckdqh(string name, string ns)
		{
			qrktu serializer = lqjbm.rgdlf<qrktu>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new qrktu(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public qrktu(string name, string ns) : base(name, ns)
		{
			// A null name gives the key ns + "/", which is shared with every other wrapper built
			// for this namespace.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, afxdk value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// tfwat serializes zxmkx values by delegating to jwcwl.
	/// </summary>
	internal class tfwat : pphyj<zxmkx>
	{
		private jwcwl responseSerializer;

		public static tfwat qbary(string name, string ns)
		{
			tfwat serializer = lqjbm.rgdlf<tfwat>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new tfwat(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public tfwat(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, zxmkx value)
		{
			if (vldsf != null)
			{
				// The tag uses local name vldsf and namespace ywmza, with a prefix taken from
				// wnhyv.kmhpf.
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// znhqr serializes ikvba values by delegating to jwcwl.
	/// </summary>
	internal class znhqr : pphyj<ikvba>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Builds a znhqr only when rgdlf returns null for ns + "/" + name.
		/// </summary>
		public static znhqr qauwg(string name, string ns)
		{
			znhqr serializer = lqjbm.rgdlf<znhqr>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new znhqr(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public znhqr(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, ikvba value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// nhaca serializes dehsp values by delegating to jwcwl.
	/// </summary>
	internal class nhaca : pphyj<dehsp>
	{
		private jwcwl responseSerializer;

		public static nhaca hzupy(string name, string ns)
		{
			nhaca serializer = lqjbm.rgdlf<nhaca>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new nhaca(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public nhaca(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, dehsp value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// Only the fcfuh members of the dehsp that jwcwl reads, namely xtkne, affect the
			// output.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// jzanx serializes lmzkd values by delegating to jwcwl.
	/// </summary>
	internal class jzanx : pphyj<lmzkd>
	{
		private jwcwl responseSerializer;

		public static jzanx wmzss(string name, string ns)
		{
			jzanx serializer = lqjbm.rgdlf<jzanx>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new jzanx(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public jzanx(string name, string ns) : base(name, ns)
		{
			// Assigned here once and only read in zwuvz.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, lmzkd value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// zqxze serializes ezcme values by delegating to jwcwl.
	/// </summary>
	internal class zqxze : pphyj<ezcme>
	{
		private jwcwl responseSerializer;

		public static zqxze fykxa(string name, string ns)
		{
			zqxze serializer = lqjbm.rgdlf<zqxze>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new zqxze(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public zqxze(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// Output nests as follows: the optional zqxze element, then the optional jwcwl element,
		/// then ResponseMessages when xtkne is present.
		/// </summary>
		public override void zwuvz(XmlWriter writer, ezcme value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// rhldu serializes wheng values by delegating to jwcwl.
	/// </summary>
	internal class rhldu : pphyj<wheng>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Example: ns "n" and name "W" look up "n/W".
		/// </summary>
		public static rhldu yuaaz(string name, string ns)
		{
			rhldu serializer = lqjbm.rgdlf<rhldu>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new rhldu(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public rhldu(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, wheng value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// frxwu serializes adezl values by delegating to jwcwl.
	/// </summary>
	internal class frxwu : pphyj<adezl>
	{
		private jwcwl responseSerializer;

		public static frxwu nowds(string name, string ns)
		{
			frxwu serializer = lqjbm.rgdlf<frxwu>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new frxwu(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public frxwu(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, adezl value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// The jwcwl writes inside this element's tags, so its output is this element's child
			// content.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// aspxt serializes cdmsy values by delegating to jwcwl.
	/// </summary>
	internal class aspxt : pphyj<cdmsy>
	{
		private jwcwl responseSerializer;

		public static aspxt immbr(string name, string ns)
		{
			aspxt serializer = lqjbm.rgdlf<aspxt>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new aspxt(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public aspxt(string name, string ns) : base(name, ns)
		{
			// The namespace given to this aspxt is the one used to look up its jwcwl.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, cdmsy value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// xsnmb serializes zsesx values by delegating to jwcwl.
	/// </summary>
	internal class xsnmb : pphyj<zsesx>
	{
		private jwcwl responseSerializer;

		public static xsnmb ieggx(string name, string ns)
		{
			xsnmb serializer = lqjbm.rgdlf<xsnmb>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new xsnmb(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public xsnmb(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, zsesx value)
		{
			// Start and end tags depend on one vldsf test each, and both tests read the same
			// member.
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// fidpf serializes hlvgo values by delegating to jwcwl.
	/// </summary>
	internal class fidpf : pphyj<hlvgo>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// If rgdlf returns an instance, no new fidpf is built and uqhxb is not called.
		/// </summary>
		public static fidpf uoqee(string name, string ns)
		{
			fidpf serializer = lqjbm.rgdlf<fidpf>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new fidpf(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public fidpf(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, hlvgo value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// xlwwp serializes eqbkh values by delegating to jwcwl.
	/// </summary>
	internal class xlwwp : pphyj<eqbkh>
	{
		private jwcwl responseSerializer;

		public static xlwwp jganb(string name, string ns)
		{
			xlwwp serializer = lqjbm.rgdlf<xlwwp>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new xlwwp(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public xlwwp(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, eqbkh value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// An eqbkh with a null xtkne adds no content, so only this element's optional tags
			// appear.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// xigag serializes phnse values by delegating to jwcwl.
	/// </summary>
	internal class xigag : pphyj<phnse>
	{
		private jwcwl responseSerializer;

		public static xigag vxxsy(string name, string ns)
		{
			xigag serializer = lqjbm.rgdlf<xigag>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new xigag(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public xigag(string name, string ns) : base(name, ns)
		{
			// A null name turns the lookup key into ns followed by a slash.
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, phnse value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// vcolf serializes nnayk values by delegating to jwcwl.
	/// </summary>
	internal class vcolf : pphyj<nnayk>
	{
		private jwcwl responseSerializer;

		public static vcolf bmlbx(string name, string ns)
		{
			vcolf serializer = lqjbm.rgdlf<vcolf>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new vcolf(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public vcolf(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		/// <summary>
		/// value is passed on unchecked. A null nnayk fails when jwcwl reads its xtkne.
		/// </summary>
		public override void zwuvz(XmlWriter writer, nnayk value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// akpau serializes vjcyv values by delegating to jwcwl.
	/// </summary>
	internal class akpau : pphyj<vjcyv>
	{
		private jwcwl responseSerializer;

		/// <summary>
		/// Returns the cached akpau for ns + "/" + name, or registers and returns a new one.
		/// </summary>
		public static akpau adffw(string name, string ns)
		{
			akpau serializer = lqjbm.rgdlf<akpau>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new akpau(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public akpau(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, vjcyv value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// bcjcv serializes jmyos values by delegating to jwcwl.
	/// </summary>
	internal class bcjcv : pphyj<jmyos>
	{
		private jwcwl responseSerializer;

		public static bcjcv fonng(string name, string ns)
		{
			bcjcv serializer = lqjbm.rgdlf<bcjcv>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new bcjcv(name, ns);
				lqjbm.uqhxb(serializer);
			}
			return serializer;
		}

		public bcjcv(string name, string ns) : base(name, ns)
		{
			responseSerializer = jwcwl.jouad(null, ns);
		}

		public override void zwuvz(XmlWriter writer, jmyos value)
		{
			if (vldsf != null)
			{
				writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
			}
			// The jmyos is converted implicitly to fcfuh and written between this element's
			// optional tags.
			responseSerializer.zwuvz(writer, value);
			if (vldsf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
