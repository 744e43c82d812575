using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using htzcw;

namespace htzcw
{
	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class crdjv : rjyel<yoxlk>
	{
		/// <summary>
		/// This field is reassigned on each write that has response messages. Until the first such
		/// write it is null.
		/// </summary>
		private ltvaa responseMessagesWriter;

		public static crdjv mvpbp(string shema, string targetNamespace)
		{
			// The cache key is the target namespace, a slash, then the element name. A null name
			// concatenates as an empty string, so mvpbp(null, "ns") and mvpbp("", "ns") share the
			// key "ns/" and return the same writer.
			crdjv m = qrkhv.iryhk<crdjv>(targetNamespace + "/" + shema);
			// The writer is built and registered only when the lookup misses, so later calls with
			// the same namespace and name get the first instance back. Any state it holds is
			// shared by every caller.
			if (m == null)
			{
				m = new crdjv(shema, targetNamespace);
				qrkhv.bpdov((crdjv)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public crdjv(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
		}
		/// <summary>
		/// Writes the common response body. When the element name is null, it writes no wrapper
		/// element, and the response messages go straight into whatever element the caller has
		/// open. The writers below depend on this.
		/// </summary>
		public override void yuwjw(XmlWriter writer, yoxlk objecti)
		{
			// The start tag and the end tag are both guarded by the same null check on swnbb. The
			// element name must not change between the two checks, or the output would have an
			// unmatched start or end tag.
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// When oejsq is null, nothing is written here. If the wrapper element is also absent,
			// the call writes nothing at all.
			if (objecti.oejsq != null)
			{
				// The ResponseMessages writer is looked up on every call, not once in the
				// constructor. The field keeps only the writer from the most recent call. The
				// element name and the messages namespace are fixed, so the response messages are
				// always written in the messages namespace, whatever target namespace this writer
				// was built for.
				this.responseMessagesWriter = ltvaa.kzaow("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.responseMessagesWriter.yuwjw(writer, objecti.oejsq);
			}

			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class glrtv : rjyel<rmtdv>
	{
		/// <summary>
		/// This writer is shared with every other response writer in the same target namespace,
		/// because it is fetched through the cache with a null element name.
		/// </summary>
		private crdjv baseWriter;

		/// <summary>
		/// This uses the same lookup-or-create caching as crdjv.mvpbp: one instance per target
		/// namespace and element name.
		/// </summary>
		public static glrtv kgrcd(string shema, string targetNamespace)
		{
			glrtv m = qrkhv.iryhk<glrtv>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new glrtv(shema, targetNamespace);
				qrkhv.bpdov((glrtv)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public glrtv(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The null name makes the shared writer emit its content without its own wrapper. That
			// content then nests directly inside this writer's element. Example: with the name
			// "X", the output is X followed by ResponseMessages, with no extra element between
			// them.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		/// <summary>
		/// The output order is fixed: the optional start tag, then the shared body, then the
		/// matching end tag. Moving the body call outside the guarded pair would place the response
		/// messages beside the element instead of inside it.
		/// </summary>
		public override void yuwjw(XmlWriter writer, rmtdv objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The response object is handed to the shared writer as its base response type. Only
			// the fields that writer reads, namely the response messages, are written here.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class udnpz : rjyel<bzyfu>
	{
		private crdjv baseWriter;

		public static udnpz fzxix(string shema, string targetNamespace)
		{
			udnpz m = qrkhv.iryhk<udnpz>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new udnpz(shema, targetNamespace);
				qrkhv.bpdov((udnpz)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public udnpz(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This fetches the shared body writer for this namespace with a null name, so the body
			// appears inside this writer's own element with no wrapper of its own.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, bzyfu objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// Only the common response-message list is written for this response kind. Its content
			// is nested between the guarded start and end tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class cinup : rjyel<pbqlw>
	{
		private crdjv baseWriter;

		public static cinup eeluz(string shema, string targetNamespace)
		{
			cinup m = qrkhv.iryhk<cinup>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new cinup(shema, targetNamespace);
				qrkhv.bpdov((cinup)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public cinup(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This shares the unnamed body writer for the target namespace. Writers in the same
			// namespace all reuse one instance.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, pbqlw objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body is delegated to the shared writer. It must stay between the guarded start
			// and end tags so that it nests correctly.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class okghx : rjyel<tudzs>
	{
		private crdjv baseWriter;

		public static okghx pzkns(string shema, string targetNamespace)
		{
			okghx m = qrkhv.iryhk<okghx>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new okghx(shema, targetNamespace);
				qrkhv.bpdov((okghx)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public okghx(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The null name means the shared writer adds no element of its own. This writer
			// supplies the only wrapper.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, tudzs objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the shared response-message list inside the current element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class dfpzm : rjyel<kdkdq>
	{
		private crdjv baseWriter;

		public static dfpzm ytubc(string shema, string targetNamespace)
		{
			dfpzm m = qrkhv.iryhk<dfpzm>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new dfpzm(shema, targetNamespace);
				qrkhv.bpdov((dfpzm)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public dfpzm(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This gets or creates the shared body writer for this namespace, with no element
			// name.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, kdkdq objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// Only the common response content is written for this response kind.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class goidc : rjyel<fmqad>
	{
		private crdjv baseWriter;

		public static goidc phskw(string shema, string targetNamespace)
		{
			goidc m = qrkhv.iryhk<goidc>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new goidc(shema, targetNamespace);
				qrkhv.bpdov((goidc)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public goidc(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The shared body writer comes from the cache. A null name means no extra wrapper
			// element.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, fmqad objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The delegated body must come after the start tag and before the end tag.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class qxors : rjyel<xbtug>
	{
		private crdjv baseWriter;

		public static qxors zxiej(string shema, string targetNamespace)
		{
			qxors m = qrkhv.iryhk<qxors>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new qxors(shema, targetNamespace);
				qrkhv.bpdov((qxors)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public qxors(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This reuses the unnamed shared writer for the target namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, xbtug objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the common response messages inside this element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class cciur : rjyel<jjuxj>
	{
		private crdjv baseWriter;

		public static cciur cmqdy(string shema, string targetNamespace)
		{
			cciur m = qrkhv.iryhk<cciur>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new cciur(shema, targetNamespace);
				qrkhv.bpdov((cciur)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public cciur(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The shared body writer is fetched once per cached instance of this class.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, jjuxj objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body goes inside the optional wrapper element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class pjlwg : rjyel<hczbq>
	{
		private crdjv baseWriter;

		public static pjlwg fjmgm(string shema, string targetNamespace)
		{
			pjlwg m = qrkhv.iryhk<pjlwg>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new pjlwg(shema, targetNamespace);
				qrkhv.bpdov((pjlwg)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public pjlwg(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// A null element name keeps the shared writer from opening its own element.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, hczbq objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates to the shared writer for the common message list.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class gfggu : rjyel<hxiod>
	{
		private crdjv baseWriter;

		public static gfggu xwmja(string shema, string targetNamespace)
		{
			gfggu m = qrkhv.iryhk<gfggu>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new gfggu(shema, targetNamespace);
				qrkhv.bpdov((gfggu)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public gfggu(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This gets the unnamed shared writer for this namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, hxiod objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the common response body between the guarded tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class fqwfe : rjyel<boopn>
	{
		private crdjv baseWriter;

		public static fqwfe nmvte(string shema, string targetNamespace)
		{
			fqwfe m = qrkhv.iryhk<fqwfe>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new fqwfe(shema, targetNamespace);
				qrkhv.bpdov((fqwfe)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public fqwfe(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The shared body writer is fetched from the cache with no element name.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, boopn objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// Only the shared response messages are written for this kind.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class iseyy : rjyel<qybad>
	{
		private crdjv baseWriter;

		public static iseyy ejwup(string shema, string targetNamespace)
		{
			iseyy m = qrkhv.iryhk<iseyy>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new iseyy(shema, targetNamespace);
				qrkhv.bpdov((iseyy)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public iseyy(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This reuses the one unnamed body writer per target namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, qybad objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the body nested in the current element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class spfym : rjyel<audtc>
	{
		private crdjv baseWriter;

		public static spfym yfrbu(string shema, string targetNamespace)
		{
			spfym m = qrkhv.iryhk<spfym>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new spfym(shema, targetNamespace);
				qrkhv.bpdov((spfym)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public spfym(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// A null name means the body is written without its own wrapper.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, audtc objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the common content to the shared writer.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class dmjtf : rjyel<rwbtb>
	{
		private crdjv baseWriter;

		public static dmjtf kuotz(string shema, string targetNamespace)
		{
			dmjtf m = qrkhv.iryhk<dmjtf>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new dmjtf(shema, targetNamespace);
				qrkhv.bpdov((dmjtf)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public dmjtf(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This fetches the shared writer keyed by the namespace followed by a slash.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, rwbtb objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body is written between the optional start and end tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class buuze : rjyel<ujxyb>
	{
		private crdjv baseWriter;

		public static buuze borvk(string shema, string targetNamespace)
		{
			buuze m = qrkhv.iryhk<buuze>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new buuze(shema, targetNamespace);
				qrkhv.bpdov((buuze)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public buuze(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This shares the unnamed body writer with the other writers in this namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, ujxyb objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the common response message list.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class jewbp : rjyel<pghfb>
	{
		private crdjv baseWriter;

		public static jewbp vwjyz(string shema, string targetNamespace)
		{
			jewbp m = qrkhv.iryhk<jewbp>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new jewbp(shema, targetNamespace);
				qrkhv.bpdov((jewbp)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public jewbp(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The body writer comes from the cache, with no element of its own.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, pghfb objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The shared content nests inside this writer's element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class zrldf : rjyel<tfyez>
	{
		private crdjv baseWriter;

		public static zrldf fmxus(string shema, string targetNamespace)
		{
			zrldf m = qrkhv.iryhk<zrldf>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new zrldf(shema, targetNamespace);
				qrkhv.bpdov((zrldf)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public zrldf(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This gets the unnamed shared body writer for the target namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, tfyez objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the common response messages.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class hiedf : rjyel<pjqlt>
	{
		private crdjv baseWriter;

		public static hiedf yznqg(string shema, string targetNamespace)
		{
			hiedf m = qrkhv.iryhk<hiedf>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new hiedf(shema, targetNamespace);
				qrkhv.bpdov((hiedf)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public hiedf(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// A null element name keeps the shared writer wrapper-free.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, pjqlt objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the body inside the guarded element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class ctxcm : rjyel<sabke>
	{
		private crdjv baseWriter;

		public static ctxcm xxpwj(string shema, string targetNamespace)
		{
			ctxcm m = qrkhv.iryhk<ctxcm>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new ctxcm(shema, targetNamespace);
				qrkhv.bpdov((ctxcm)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public ctxcm(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This reuses the shared body writer for this namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, sabke objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// Only the common message list is written for this kind.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class ehznr : rjyel<fiaqt>
	{
		private crdjv baseWriter;

		public static ehznr jdacy(string shema, string targetNamespace)
		{
			ehznr m = qrkhv.iryhk<ehznr>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new ehznr(shema, targetNamespace);
				qrkhv.bpdov((ehznr)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public ehznr(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The shared writer is fetched with a null name, so it has no wrapper.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, fiaqt objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the shared body between the start and end tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class cqvof : rjyel<gwkxw>
	{
		private crdjv baseWriter;

		public static cqvof dasrx(string shema, string targetNamespace)
		{
			cqvof m = qrkhv.iryhk<cqvof>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new cqvof(shema, targetNamespace);
				qrkhv.bpdov((cqvof)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public cqvof(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This gets the cached unnamed body writer.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, gwkxw objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the common response content.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class fqzmi : rjyel<qsijw>
	{
		private crdjv baseWriter;

		public static fqzmi dtzet(string shema, string targetNamespace)
		{
			fqzmi m = qrkhv.iryhk<fqzmi>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new fqzmi(shema, targetNamespace);
				qrkhv.bpdov((fqzmi)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public fqzmi(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This shares one unnamed body writer per namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, qsijw objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body nests inside the optional wrapper.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class sgemp : rjyel<zbpbw>
	{
		private crdjv baseWriter;

		public static sgemp zibsu(string shema, string targetNamespace)
		{
			sgemp m = qrkhv.iryhk<sgemp>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new sgemp(shema, targetNamespace);
				qrkhv.bpdov((sgemp)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public sgemp(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// A null name means the shared writer writes no element of its own.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, zbpbw objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the common response messages.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class cogrf : rjyel<eerrx>
	{
		private crdjv baseWriter;

		public static cogrf sxluo(string shema, string targetNamespace)
		{
			cogrf m = qrkhv.iryhk<cogrf>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new cogrf(shema, targetNamespace);
				qrkhv.bpdov((cogrf)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public cogrf(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This fetches the shared body writer from the cache.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, eerrx objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body is written inside this writer's element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class apnub : rjyel<vwotw>
	{
		private crdjv baseWriter;

		public static apnub iskzl(string shema, string targetNamespace)
		{
			apnub m = qrkhv.iryhk<apnub>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new apnub(shema, targetNamespace);
				qrkhv.bpdov((apnub)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public apnub(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This reuses the unnamed shared writer for the namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, vwotw objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the common message list.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class egzvx : rjyel<tdkqa>
	{
		private crdjv baseWriter;

		public static egzvx bnpkz(string shema, string targetNamespace)
		{
			egzvx m = qrkhv.iryhk<egzvx>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new egzvx(shema, targetNamespace);
				qrkhv.bpdov((egzvx)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public egzvx(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// The shared body writer has no element name, so no extra wrapper is written.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, tdkqa objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the body between the guarded tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class xrssy : rjyel<ehnym>
	{
		private crdjv baseWriter;

		public static xrssy bgusb(string shema, string targetNamespace)
		{
			xrssy m = qrkhv.iryhk<xrssy>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new xrssy(shema, targetNamespace);
				qrkhv.bpdov((xrssy)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public xrssy(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This gets the cached unnamed body writer for this namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, ehnym objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// Only the shared response content is written.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class mtdji : rjyel<ajsrp>
	{
		private crdjv baseWriter;

		public static mtdji oxipr(string shema, string targetNamespace)
		{
			mtdji m = qrkhv.iryhk<mtdji>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new mtdji(shema, targetNamespace);
				qrkhv.bpdov((mtdji)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public mtdji(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// A null name keeps the shared writer from adding a wrapper.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, ajsrp objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the body inside the current element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class dqfzl : rjyel<mpnpd>
	{
		private crdjv baseWriter;

		public static dqfzl gpjrm(string shema, string targetNamespace)
		{
			dqfzl m = qrkhv.iryhk<dqfzl>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new dqfzl(shema, targetNamespace);
				qrkhv.bpdov((dqfzl)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public dqfzl(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This reuses the one shared body writer per namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, mpnpd objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the common response messages.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class tqnmf : rjyel<csdks>
	{
		private crdjv baseWriter;

		public static tqnmf pcjay(string shema, string targetNamespace)
		{
			tqnmf m = qrkhv.iryhk<tqnmf>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new tqnmf(shema, targetNamespace);
				qrkhv.bpdov((tqnmf)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public tqnmf(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This fetches the unnamed shared writer from the cache.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, csdks objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body nests between the optional tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class vomic : rjyel<bowew>
	{
		private crdjv baseWriter;

		public static vomic thkxl(string shema, string targetNamespace)
		{
			vomic m = qrkhv.iryhk<vomic>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new vomic(shema, targetNamespace);
				qrkhv.bpdov((vomic)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public vomic(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This shares the body writer across the writers in this namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, bowew objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the common message list.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class bkpzj : rjyel<opxpo>
	{
		private crdjv baseWriter;

		public static bkpzj cujxu(string shema, string targetNamespace)
		{
			bkpzj m = qrkhv.iryhk<bkpzj>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new bkpzj(shema, targetNamespace);
				qrkhv.bpdov((bkpzj)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public bkpzj(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// A null name means no wrapper element comes from the shared writer.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, opxpo objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the shared body inside this element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class mrnuo : rjyel<wgtvv>
	{
		private crdjv baseWriter;

		public static mrnuo jpwmm(string shema, string targetNamespace)
		{
			mrnuo m = qrkhv.iryhk<mrnuo>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new mrnuo(shema, targetNamespace);
				qrkhv.bpdov((mrnuo)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public mrnuo(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This gets the cached unnamed body writer.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, wgtvv objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// Only the common response content is written.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class tfwbs : rjyel<ppmei>
	{
		private crdjv baseWriter;

		public static tfwbs jffma(string shema, string targetNamespace)
		{
			tfwbs m = qrkhv.iryhk<tfwbs>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new tfwbs(shema, targetNamespace);
				qrkhv.bpdov((tfwbs)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public tfwbs(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This reuses the shared writer keyed by the namespace alone.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, ppmei objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This delegates the body between the guarded tags.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class xurbz : rjyel<tjpli>
	{
		private crdjv baseWriter;

		public static xurbz kydua(string shema, string targetNamespace)
		{
			xurbz m = qrkhv.iryhk<xurbz>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new xurbz(shema, targetNamespace);
				qrkhv.bpdov((xurbz)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public xurbz(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This fetches the unnamed shared body writer.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, tjpli objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// This writes the common response messages.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}


	/// <div class="doc-requirements">
	/// <p>This class is for <strong>internal use only</strong>.</p>
	/// </div>
	internal class mpiwg : rjyel<cdisz>
	{
		private crdjv baseWriter;

		public static mpiwg mohaj(string shema, string targetNamespace)
		{
			mpiwg m = qrkhv.iryhk<mpiwg>(targetNamespace + "/" + shema);
			if (m == null)
			{
				m = new mpiwg(shema, targetNamespace);
				qrkhv.bpdov((mpiwg)m);
			}

			return m;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="shema">Name of the schema.</param>
		/// <param name="targetNamespace">Target namespace.</param>
		public mpiwg(string shema, string targetNamespace) : base(shema, targetNamespace)
		{
			// This shares the one body writer for this namespace.
			this.baseWriter = crdjv.mvpbp(null, targetNamespace);
		}
		public override void yuwjw(XmlWriter writer, cdisz objecti)
		{
			if (this.swnbb != null)
			{
				writer.WriteStartElement(hwfww.pqetc(this.xrikm), this.swnbb, this.xrikm);
			}

			// The body is written inside the optional wrapper element.
			this.baseWriter.yuwjw(writer, objecti);
			if (this.swnbb != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
