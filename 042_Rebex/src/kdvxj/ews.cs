/*
 * Serializes in-memory values to XML through a family of nearly identical classes, each bound to
 * one value type and deriving from dyjiy<T>. Each class has a static factory that looks up an
 * instance under the text namespaceUri + "/" + elementName via qxixe.pkjiu. On a miss, the factory
 * builds a new instance and passes it to qxixe.vsqbl. Writing goes through stjcx: an optional
 * wrapper element built from the base members wfsfa and xslyp, then the value's content through a
 * dpokf created for the same namespace, then the closing tag. The nnuem class also writes Members
 * and Owners lists, with one IdentityDetails entry per item written through kpiwu.
 */
using System.Xml;

namespace kdvxj {
	/// <summary>
	/// Serializer for zqapb values. Every class below except nnuem repeats this shape exactly,
	/// changing only the value type and factory name, so any change to the wrapping steps here has
	/// to be copied into each of them.
	/// </summary>
	internal class ynskz : dyjiy<zqapb> {
		/// <summary>
		/// Writes the value's inner content. It is built once in the constructor and reused by
		/// every stjcx call on this instance, so all callers that obtain the same ynskz from the
		/// lookup share one dpokf.
		/// </summary>
		dpokf contentSerializer;

		/// <summary>
		/// Lookup-or-create entry point. Two calls with elementName "Folder" and namespaceUri
		/// "urn:t" both probe the key "urn:t/Folder". The first call misses, creates an instance
		/// and passes it to qxixe.vsqbl. The second gets whatever qxixe.pkjiu then returns for that
		/// key.
		/// </summary>
		public static ynskz bmiow(string elementName, string namespaceUri) {
			// C# concatenation treats a null string as empty, so a null namespaceUri with
			// elementName "Id" gives the key "/Id" instead of throwing here.
			ynskz serializer = qxixe.pkjiu<ynskz>(namespaceUri + "/" + elementName);
			// A null result is the only sign of a miss. The arguments are not checked before the
			// new instance is built.
			if (serializer == null) {
				serializer = new ynskz(elementName, namespaceUri);
				// Registration happens only after the constructor has finished, so the dpokf
				// content serializer already exists when the instance is handed on.
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// elementName and namespaceUri go to the dyjiy base. stjcx later uses the base member
		/// wfsfa as the wrapper's local name and xslyp as its namespace.
		/// </summary>
		public ynskz(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			// The content serializer is requested with a null element name and the same
			// namespaceUri. Whatever it writes lands inside the wrapper that stjcx opens, when
			// there is one.
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// When wfsfa holds a name, the output is a start tag with the prefix that sdppl.grrwr
		/// picks for xslyp, then the dpokf content, then the matching end tag. When wfsfa is null,
		/// only the content is written, directly into whatever element the caller has open.
		/// </summary>
		public override void stjcx(XmlWriter writer, zqapb value) {
			// Opening and closing use the same null test, so the start and end calls pair up.
			// Nothing wraps them in try/finally, so an exception from the content serializer
			// leaves the wrapper open on the writer.
			if (wfsfa != null) {
				// XmlWriter.WriteStartElement takes the prefix first, then the local name, then
				// the namespace. The prefix is derived from the namespace alone, not from the
				// element name.
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			// value is passed on without a null check; dpokf.stjcx decides what a null value
			// produces.
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes saqvu values with the same wrap-then-delegate steps. Constructing one with new skips
	/// qgmaf, so that instance is never passed to qxixe.vsqbl.
	/// </summary>
	internal class sdxhb : dyjiy<saqvu> {
		dpokf contentSerializer;

		/// <summary>
		/// The key includes the namespace, so the same element name under "urn:a" and "urn:b"
		/// probes "urn:a/Name" and "urn:b/Name" and can yield two separate sdxhb instances.
		/// </summary>
		public static sdxhb qgmaf(string elementName, string namespaceUri) {
			sdxhb serializer = qxixe.pkjiu<sdxhb>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new sdxhb(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public sdxhb(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, saqvu value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for pbqny values. Its content serializer is fixed at construction and does not
	/// change with the value being written.
	/// </summary>
	internal class lpaux : dyjiy<pbqny> {
		dpokf contentSerializer;

		/// <summary>
		/// A miss here builds the lpaux with the same two arguments that formed the key, so the key
		/// and the instance's base values come from one pair.
		/// </summary>
		public static lpaux yzjoq(string elementName, string namespaceUri) {
			lpaux serializer = qxixe.pkjiu<lpaux>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new lpaux(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public lpaux(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, pbqny value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ukdyv values, obtained through amqzb.
	/// </summary>
	internal class mhynt : dyjiy<ukdyv> {
		dpokf contentSerializer;

		public static mhynt amqzb(string elementName, string namespaceUri) {
			mhynt serializer = qxixe.pkjiu<mhynt>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new mhynt(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public mhynt(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// With wfsfa null, a ukdyv's content is written without any enclosing element of its own,
		/// so the caller must already have an element open to hold it.
		/// </summary>
		public override void stjcx(XmlWriter writer, ukdyv value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for tdhhn's value type vguss, following the same lookup, construct and write
	/// sequence.
	/// </summary>
	internal class tdhhn : dyjiy<vguss> {
		dpokf contentSerializer;

		public static tdhhn julja(string elementName, string namespaceUri) {
			tdhhn serializer = qxixe.pkjiu<tdhhn>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new tdhhn(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Building a tdhhn directly still gives it its own dpokf, but only julja routes creation
		/// through the qxixe lookup.
		/// </summary>
		public tdhhn(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, vguss value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ivrer values, obtained through nurnw.
	/// </summary>
	internal class qlpcy : dyjiy<ivrer> {
		dpokf contentSerializer;

		public static qlpcy nurnw(string elementName, string namespaceUri) {
			qlpcy serializer = qxixe.pkjiu<qlpcy>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new qlpcy(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public qlpcy(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// The writer receives exactly three kinds of calls, in a fixed order: an optional
		/// WriteStartElement, then the content, then an optional WriteEndElement.
		/// </summary>
		public override void stjcx(XmlWriter writer, ivrer value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for xvhsi values. The lookup in ofalo is typed as boeui, so the cached object
	/// comes back already typed for stjcx.
	/// </summary>
	internal class boeui : dyjiy<xvhsi> {
		dpokf contentSerializer;

		public static boeui ofalo(string elementName, string namespaceUri) {
			boeui serializer = qxixe.pkjiu<boeui>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new boeui(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public boeui(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// The wrapper's prefix comes from sdppl.grrwr(xslyp) on every call, so it is computed at
		/// write time, not at construction.
		/// </summary>
		public override void stjcx(XmlWriter writer, xvhsi value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for rktui values, obtained through cfooc.
	/// </summary>
	internal class kzcdd : dyjiy<rktui> {
		dpokf contentSerializer;

		public static kzcdd cfooc(string elementName, string namespaceUri) {
			kzcdd serializer = qxixe.pkjiu<kzcdd>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new kzcdd(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public kzcdd(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// The writer must be at a position where an element may start. Otherwise WriteStartElement
		/// fails before any rktui content is written.
		/// </summary>
		public override void stjcx(XmlWriter writer, rktui value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ehjxo values, obtained through kkqmn.
	/// </summary>
	internal class ddbpx : dyjiy<ehjxo> {
		dpokf contentSerializer;

		public static ddbpx kkqmn(string elementName, string namespaceUri) {
			ddbpx serializer = qxixe.pkjiu<ddbpx>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ddbpx(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public ddbpx(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// The content goes through dpokf.stjcx whether or not the wrapper was written, so an ehjxo
		/// always contributes its content to the output.
		/// </summary>
		public override void stjcx(XmlWriter writer, ehjxo value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ypeft values, obtained through kfnid.
	/// </summary>
	internal class uwwyz : dyjiy<ypeft> {
		dpokf contentSerializer;

		public static uwwyz kfnid(string elementName, string namespaceUri) {
			// With a null elementName, "urn:t" + "/" + null gives the key "urn:t/", and that null
			// name also reaches the base constructor on a miss.
			uwwyz serializer = qxixe.pkjiu<uwwyz>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new uwwyz(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public uwwyz(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, ypeft value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ogduc values, obtained through aeuzx.
	/// </summary>
	internal class gibcg : dyjiy<ogduc> {
		dpokf contentSerializer;

		public static gibcg aeuzx(string elementName, string namespaceUri) {
			gibcg serializer = qxixe.pkjiu<gibcg>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new gibcg(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public gibcg(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// Child elements written by the content serializer end up nested inside the wrapper,
		/// because the end tag is written only after dpokf.stjcx returns.
		/// </summary>
		public override void stjcx(XmlWriter writer, ogduc value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for wfyry values. jpciv constructs a new instance only when the key lookup
	/// returns null.
	/// </summary>
	internal class muxkd : dyjiy<wfyry> {
		dpokf contentSerializer;

		public static muxkd jpciv(string elementName, string namespaceUri) {
			muxkd serializer = qxixe.pkjiu<muxkd>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new muxkd(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public muxkd(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// The wrapper element is written in xslyp, not necessarily in the namespace the dpokf was
		/// created with.
		/// </summary>
		public override void stjcx(XmlWriter writer, wfyry value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for yntkl values, obtained through whpgf.
	/// </summary>
	internal class cqqmh : dyjiy<yntkl> {
		dpokf contentSerializer;

		public static cqqmh whpgf(string elementName, string namespaceUri) {
			cqqmh serializer = qxixe.pkjiu<cqqmh>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new cqqmh(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public cqqmh(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// No attributes are written at this level, so any attributes on the wrapper must come from
		/// the content serializer right after the start tag.
		/// </summary>
		public override void stjcx(XmlWriter writer, yntkl value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for zakor values, obtained through wnlou.
	/// </summary>
	internal class iqycc : dyjiy<zakor> {
		dpokf contentSerializer;

		public static iqycc wnlou(string elementName, string namespaceUri) {
			iqycc serializer = qxixe.pkjiu<iqycc>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new iqycc(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The constructor's only work besides the base call is creating the content serializer, so
		/// an iqycc carries no per-value state between writes.
		/// </summary>
		public iqycc(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, zakor value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for hycpu values, obtained through ddvop.
	/// </summary>
	internal class stnud : dyjiy<hycpu> {
		dpokf contentSerializer;

		public static stnud ddvop(string elementName, string namespaceUri) {
			stnud serializer = qxixe.pkjiu<stnud>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new stnud(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public stnud(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// The value's type is fixed to hycpu by the dyjiy&lt;hycpu&gt; base, so a caller holding
		/// this serializer can only pass hycpu values to stjcx.
		/// </summary>
		public override void stjcx(XmlWriter writer, hycpu value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for camos values, obtained through epmzz.
	/// </summary>
	internal class eygyn : dyjiy<camos> {
		dpokf contentSerializer;

		public static eygyn epmzz(string elementName, string namespaceUri) {
			eygyn serializer = qxixe.pkjiu<eygyn>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new eygyn(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public eygyn(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// Because no try/finally is used, the writer's state after a failed camos write must be
		/// handled by the caller.
		/// </summary>
		public override void stjcx(XmlWriter writer, camos value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for pgaqs values, obtained through yekqr.
	/// </summary>
	internal class supat : dyjiy<pgaqs> {
		dpokf contentSerializer;

		public static supat yekqr(string elementName, string namespaceUri) {
			// The separator "/" is always inserted, even when either part is empty. For example,
			// empty strings for both give the key "/".
			supat serializer = qxixe.pkjiu<supat>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new supat(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public supat(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, pgaqs value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for kgbrl values, obtained through wrdbp.
	/// </summary>
	internal class vgcmr : dyjiy<kgbrl> {
		dpokf contentSerializer;

		public static vgcmr wrdbp(string elementName, string namespaceUri) {
			vgcmr serializer = qxixe.pkjiu<vgcmr>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new vgcmr(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public vgcmr(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// With wfsfa set, a kgbrl is written as exactly one element: the wrapper start, the
		/// content, then the wrapper end.
		/// </summary>
		public override void stjcx(XmlWriter writer, kgbrl value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for uxzue values, obtained through tibdp.
	/// </summary>
	internal class mslic : dyjiy<uxzue> {
		dpokf contentSerializer;

		public static mslic tibdp(string elementName, string namespaceUri) {
			mslic serializer = qxixe.pkjiu<mslic>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new mslic(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The namespace given to dpokf.ooavd is the constructor argument itself, so the wrapper
		/// and the content serializer start from the same namespaceUri.
		/// </summary>
		public mslic(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, uxzue value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for wdwbj values, obtained through qmoqu.
	/// </summary>
	internal class yvcpu : dyjiy<wdwbj> {
		dpokf contentSerializer;

		public static yvcpu qmoqu(string elementName, string namespaceUri) {
			yvcpu serializer = qxixe.pkjiu<yvcpu>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new yvcpu(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public yvcpu(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// WriteEndElement closes the innermost open element, so it matches the start tag only if
		/// the content serializer closed every element it opened.
		/// </summary>
		public override void stjcx(XmlWriter writer, wdwbj value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for pkahy values, obtained through uoqzn.
	/// </summary>
	internal class aflii : dyjiy<pkahy> {
		dpokf contentSerializer;

		public static aflii uoqzn(string elementName, string namespaceUri) {
			aflii serializer = qxixe.pkjiu<aflii>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new aflii(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public aflii(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, pkahy value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for wbbse values, obtained through xbzyg.
	/// </summary>
	internal class lvcbs : dyjiy<wbbse> {
		dpokf contentSerializer;

		public static lvcbs xbzyg(string elementName, string namespaceUri) {
			lvcbs serializer = qxixe.pkjiu<lvcbs>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new lvcbs(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public lvcbs(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// A wbbse is written in the same three steps, with the same null test on wfsfa before the
		/// start tag and before the end tag.
		/// </summary>
		public override void stjcx(XmlWriter writer, wbbse value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for nxozh values, obtained through oxaju.
	/// </summary>
	internal class rsvua : dyjiy<nxozh> {
		dpokf contentSerializer;

		public static rsvua oxaju(string elementName, string namespaceUri) {
			rsvua serializer = qxixe.pkjiu<rsvua>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new rsvua(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public rsvua(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, nxozh value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for sszgy values, obtained through pigbp.
	/// </summary>
	internal class vtdrv : dyjiy<sszgy> {
		dpokf contentSerializer;

		public static vtdrv pigbp(string elementName, string namespaceUri) {
			vtdrv serializer = qxixe.pkjiu<vtdrv>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new vtdrv(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public vtdrv(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, sszgy value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for omdoo values, obtained through qcfuz.
	/// </summary>
	internal class pavvn : dyjiy<omdoo> {
		dpokf contentSerializer;

		public static pavvn qcfuz(string elementName, string namespaceUri) {
			pavvn serializer = qxixe.pkjiu<pavvn>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new pavvn(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public pavvn(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, omdoo value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for hazyo values, obtained through jjdsr.
	/// </summary>
	internal class klowh : dyjiy<hazyo> {
		dpokf contentSerializer;

		public static klowh jjdsr(string elementName, string namespaceUri) {
			klowh serializer = qxixe.pkjiu<klowh>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new klowh(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public klowh(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, hazyo value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for zvapf values, obtained through poebv.
	/// </summary>
	internal class rpspe : dyjiy<zvapf> {
		dpokf contentSerializer;

		public static rpspe poebv(string elementName, string namespaceUri) {
			rpspe serializer = qxixe.pkjiu<rpspe>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new rpspe(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public rpspe(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, zvapf value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for adkmi values, obtained through mwgkm.
	/// </summary>
	internal class hjjev : dyjiy<adkmi> {
		dpokf contentSerializer;

		public static hjjev mwgkm(string elementName, string namespaceUri) {
			hjjev serializer = qxixe.pkjiu<hjjev>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new hjjev(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public hjjev(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, adkmi value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for grxky values, obtained through dzgmt.
	/// </summary>
	internal class tefks : dyjiy<grxky> {
		dpokf contentSerializer;

		public static tefks dzgmt(string elementName, string namespaceUri) {
			tefks serializer = qxixe.pkjiu<tefks>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new tefks(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public tefks(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, grxky value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for bqwbc values, obtained through spwws.
	/// </summary>
	internal class swhxk : dyjiy<bqwbc> {
		dpokf contentSerializer;

		public static swhxk spwws(string elementName, string namespaceUri) {
			swhxk serializer = qxixe.pkjiu<swhxk>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new swhxk(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public swhxk(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, bqwbc value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for qrzxf values, obtained through pdgus.
	/// </summary>
	internal class zmnqc : dyjiy<qrzxf> {
		dpokf contentSerializer;

		public static zmnqc pdgus(string elementName, string namespaceUri) {
			zmnqc serializer = qxixe.pkjiu<zmnqc>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new zmnqc(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public zmnqc(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, qrzxf value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for bkepy values, obtained through ygcdk.
	/// </summary>
	internal class vdneq : dyjiy<bkepy> {
		dpokf contentSerializer;

		public static vdneq ygcdk(string elementName, string namespaceUri) {
			vdneq serializer = qxixe.pkjiu<vdneq>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new vdneq(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public vdneq(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, bkepy value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for etzkz values, obtained through dvpgn.
	/// </summary>
	internal class ferat : dyjiy<etzkz> {
		dpokf contentSerializer;

		public static ferat dvpgn(string elementName, string namespaceUri) {
			ferat serializer = qxixe.pkjiu<ferat>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ferat(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public ferat(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, etzkz value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for svzba values, obtained through lpdho.
	/// </summary>
	internal class cnrex : dyjiy<svzba> {
		dpokf contentSerializer;

		public static cnrex lpdho(string elementName, string namespaceUri) {
			cnrex serializer = qxixe.pkjiu<cnrex>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new cnrex(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public cnrex(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, svzba value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for rcaab values, obtained through qfmgn.
	/// </summary>
	internal class ihgky : dyjiy<rcaab> {
		dpokf contentSerializer;

		public static ihgky qfmgn(string elementName, string namespaceUri) {
			ihgky serializer = qxixe.pkjiu<ihgky>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new ihgky(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public ihgky(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, rcaab value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for qnxgd values, obtained through guktt.
	/// </summary>
	internal class dmxda : dyjiy<qnxgd> {
		dpokf contentSerializer;

		public static dmxda guktt(string elementName, string namespaceUri) {
			dmxda serializer = qxixe.pkjiu<dmxda>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new dmxda(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public dmxda(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		public override void stjcx(XmlWriter writer, qnxgd value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for olkoe values. Unlike the other classes here, it writes two optional identity
	/// lists after the dpokf content and before the wrapper's end tag.
	/// </summary>
	internal class nnuem : dyjiy<olkoe> {
		dpokf contentSerializer;
		/// <summary>
		/// The constructor does not set this field. stjcx assigns it from kpiwu.juyqj inside each
		/// loop pass before using it, so it stays null until a non-empty list has been written on
		/// this instance.
		/// </summary>
		kpiwu identitySerializer;

		public static nnuem ljtoc(string elementName, string namespaceUri) {
			nnuem serializer = qxixe.pkjiu<nnuem>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new nnuem(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public nnuem(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// Output order is wrapper start, content, Members, Owners, wrapper end. A value with two
		/// members and a null owner list produces the content, then one m:Members element holding
		/// two IdentityDetails children, and no Owners element.
		/// </summary>
		public override void stjcx(XmlWriter writer, olkoe value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			// A null list omits its element entirely, while an empty list still writes an empty
			// Members element, so null and empty produce different output.
			if (value.vovug != null) {
				// The prefix "m" and the messages namespace are fixed literals, independent of
				// xslyp and sdppl.grrwr. Each entry inside is written in the separate types
				// namespace.
				writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (cuqbs member in value.vovug) {
					// Each pass asks kpiwu.juyqj for the IdentityDetails serializer in the types
					// namespace and stores it in the field before writing the current entry.
					identitySerializer = kpiwu.juyqj("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					// Entries are written in enumeration order, and each member is passed to
					// kpiwu.stjcx without a null check.
					identitySerializer.stjcx(writer, member);
				}
				writer.WriteEndElement();
			}
			if (value.uzrdc != null) {
				// Owners always follows Members when both lists are present. Swapping the two
				// blocks would change the element order in the output.
				writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (cuqbs owner in value.uzrdc) {
					identitySerializer = kpiwu.juyqj("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identitySerializer.stjcx(writer, owner);
				}
				writer.WriteEndElement();
			}
			// The wrapper is closed last, so both lists sit inside it whenever wfsfa is set.
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for rfkgw values, obtained through xzkvs, with the same lookup, construction and
	/// wrap-then-delegate write as the classes above.
	/// </summary>
	internal class huvef : dyjiy<rfkgw> {
		dpokf contentSerializer;

		public static huvef xzkvs(string elementName, string namespaceUri) {
			huvef serializer = qxixe.pkjiu<huvef>(namespaceUri + "/" + elementName);
			if (serializer == null) {
				serializer = new huvef(elementName, namespaceUri);
				qxixe.vsqbl(serializer);
			}
			return serializer;
		}

		public huvef(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
			contentSerializer = dpokf.ooavd(null, namespaceUri);
		}

		/// <summary>
		/// An rfkgw is written as optional wrapper start, dpokf content, then optional wrapper end,
		/// with both optional steps decided by the same wfsfa null test.
		/// </summary>
		public override void stjcx(XmlWriter writer, rfkgw value) {
			if (wfsfa != null) {
				writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
			}
			contentSerializer.stjcx(writer, value);
			if (wfsfa != null) {
				writer.WriteEndElement();
			}
		}
	}
}
