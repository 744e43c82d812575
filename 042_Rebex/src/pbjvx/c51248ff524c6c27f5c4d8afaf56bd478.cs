/*
 * Writes response objects as XML through a family of cached serializers built on ciblc. qfvnc does
 * the real writing: it can wrap its output in an element named by ltpdr in namespace umxak, and
 * when the response carries lqgdv it passes that value to an hkxlu serializer for
 * "ResponseMessages" in the Exchange Web Services messages namespace. Every other class is a thin
 * wrapper for one more response type: it can write its own element, then hands the whole response
 * to a qfvnc fetched with a null name for the same namespace. Each class is obtained through a
 * static factory that looks up tdjuc by ns + "/" + name and creates and registers an instance only
 * when the lookup finds none.
 */
using System.Xml;
namespace pbjvx {
	internal class qfvnc : ciblc<akmro> {
		/// <summary>
		/// Set again on every aicha call that finds a non-null lqgdv, so on this shared, cached
		/// instance it holds whatever serializer the most recent such call fetched.
		/// </summary>
		hkxlu messagesSerializer;
		/// <summary>
		/// Lookup-or-create keyed by ns + "/" + name: with ns "X" and name "Foo" the key is
		/// "X/Foo", while a null name concatenates as empty and gives "X/", the key every wrapper
		/// below uses for its inner qfvnc. Registering with ikvfc after a miss lets the next call
		/// with the same pair find this instance instead of building another.
		/// </summary>
		public static qfvnc dozno(string name, string ns) {
			qfvnc serializer = tdjuc.rqgap<qfvnc>(ns + "/" + name);
			if (serializer == null) {
				serializer = new qfvnc(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public qfvnc(string name, string ns)
		: base(name, ns) {}

		/// <summary>
		/// Output comes in a fixed order: the optional start element, then the message block, then
		/// the matching end element. A null response throws NullReferenceException when lqgdv is
		/// read.
		/// </summary>
		public override void aicha(XmlWriter writer, akmro response) {
			if (ltpdr != null) {
				// The prefix is derived from umxak by lvjkx.jxjup. When ltpdr is null nothing is
				// opened, and the content goes straight into whatever element the caller has open.
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// With lqgdv null, only the optional wrapper is written: an empty element, or no
			// output at all when ltpdr is also null.
			if (response.lqgdv != null) {
				// Fetched on each call rather than in the constructor; its name and namespace are
				// fixed and do not depend on this instance's own namespace.
				messagesSerializer = hkxlu.rjvyc("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				messagesSerializer.aicha(writer, response.lqgdv);
			}
			// Uses the same test as the opening step, so an end element is written only when this
			// call wrote a start element, keeping the writer's nesting balanced.
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for ttkct responses. It writes its optional element and leaves all content to a
	/// shared qfvnc.
	/// </summary>
	internal class aklnu : ciblc<ttkct> {
		qfvnc responseSerializer;
		/// <summary>
		/// Same lookup-or-create pattern as qfvnc.dozno, under this type's own key; for ns "X" and
		/// name "Bar" the key is "X/Bar".
		/// </summary>
		public static aklnu hblsh(string name, string ns) {
			aklnu serializer = tdjuc.rqgap<aklnu>(ns + "/" + name);
			if (serializer == null) {
				serializer = new aklnu(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public aklnu(string name, string ns)
		: base(name, ns) {
			// Runs before the factory registers this wrapper, so a qfvnc under key ns + "/" may be
			// created and registered first. Every wrapper for the same ns gets that one instance.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		/// <summary>
		/// The response is passed on as an akmro, so ttkct must convert to akmro for this call to
		/// compile.
		/// </summary>
		public override void aicha(XmlWriter writer, ttkct response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// If the inner qfvnc has no element of its own, the message block goes directly inside
			// this wrapper's element.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps tyaow responses around the shared qfvnc for the same namespace.
	/// </summary>
	internal class tkqin : ciblc<tyaow> {
		qfvnc responseSerializer;
		public static tkqin gpqlj(string name, string ns) {
			tkqin serializer = tdjuc.rqgap<tkqin>(ns + "/" + name);
			if (serializer == null) {
				serializer = new tkqin(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public tkqin(string name, string ns)
		: base(name, ns) {
			// Requesting the inner serializer with a null name yields the key ns + "/", so this
			// wrapper does not get its own separate qfvnc.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, tyaow response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Nothing here checks response for null; a null reaches qfvnc.aicha and fails there
			// when lqgdv is read.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for qpthe responses that follows the same two-level pattern.
	/// </summary>
	internal class kqdei : ciblc<qpthe> {
		qfvnc responseSerializer;
		/// <summary>
		/// Returns a cached instance when tdjuc already holds one under ns + "/" + name; otherwise
		/// it builds one and registers it for later calls.
		/// </summary>
		public static kqdei fryyc(string name, string ns) {
			kqdei serializer = tdjuc.rqgap<kqdei>(ns + "/" + name);
			if (serializer == null) {
				serializer = new kqdei(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public kqdei(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, qpthe response) {
			if (ltpdr != null) {
				// This start element and the one inside the inner qfvnc are independent: both,
				// either or neither may be written, depending on each instance's ltpdr.
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for wkgbl responses that delegates the content to qfvnc.
	/// </summary>
	internal class nnwhe : ciblc<wkgbl> {
		qfvnc responseSerializer;
		public static nnwhe pjwlr(string name, string ns) {
			nnwhe serializer = tdjuc.rqgap<nnwhe>(ns + "/" + name);
			if (serializer == null) {
				serializer = new nnwhe(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public nnwhe(string name, string ns)
		: base(name, ns) {
			// The inner instance is fixed at construction; later registrations under the same key
			// do not change this field.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, wkgbl response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Content depends only on the response's lqgdv; no other field of wkgbl is written
			// here.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps yewsy responses.
	/// </summary>
	internal class ghcpr : ciblc<yewsy> {
		qfvnc responseSerializer;
		/// <summary>
		/// Two calls with equal name and ns get the same object, so any state on it is shared
		/// between their callers.
		/// </summary>
		public static ghcpr pvfpx(string name, string ns) {
			ghcpr serializer = tdjuc.rqgap<ghcpr>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ghcpr(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ghcpr(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, yewsy response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Writes between this wrapper's own start and end elements, so the end element below
			// closes the element opened above and not one opened by the inner call.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for euttl responses, built on the shared qfvnc.
	/// </summary>
	internal class ytzde : ciblc<euttl> {
		qfvnc responseSerializer;
		public static ytzde ytbjk(string name, string ns) {
			ytzde serializer = tdjuc.rqgap<ytzde>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ytzde(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ytzde(string name, string ns)
		: base(name, ns) {
			// Passing null as the name makes the key "X/" when ns is "X", whatever name this
			// wrapper itself was created with.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, euttl response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Any exception from the inner call leaves this wrapper's start element unclosed,
			// because no end element is written on that path.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for grqyv responses.
	/// </summary>
	internal class lbcpc : ciblc<grqyv> {
		qfvnc responseSerializer;
		/// <summary>
		/// Lookup before construction keeps one instance per key; the constructor also triggers a
		/// lookup of its own for the inner qfvnc.
		/// </summary>
		public static lbcpc koswv(string name, string ns) {
			lbcpc serializer = tdjuc.rqgap<lbcpc>(ns + "/" + name);
			if (serializer == null) {
				serializer = new lbcpc(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public lbcpc(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, grqyv response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// The grqyv value is handed over unchanged as an akmro.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps llbka responses in an optional element.
	/// </summary>
	internal class ttayh : ciblc<llbka> {
		qfvnc responseSerializer;
		public static ttayh ibwra(string name, string ns) {
			ttayh serializer = tdjuc.rqgap<ttayh>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ttayh(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ttayh(string name, string ns)
		: base(name, ns) {
			// Shares the qfvnc for this namespace with every other wrapper here that was created
			// with the same ns.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, llbka response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// With ltpdr null on both levels, this produces only the ResponseMessages block, or
			// nothing when lqgdv is null.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for ptpxc responses.
	/// </summary>
	internal class ksgun : ciblc<ptpxc> {
		qfvnc responseSerializer;
		/// <summary>
		/// On a miss the new instance is built first and then registered with ikvfc, so its
		/// constructor runs before it can be found by key.
		/// </summary>
		public static ksgun pocol(string name, string ns) {
			ksgun serializer = tdjuc.rqgap<ksgun>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ksgun(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ksgun(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, ptpxc response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Output is the inner qfvnc's result, optionally nested in this wrapper's element.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for nqfnk responses that forwards to qfvnc.
	/// </summary>
	internal class vbjov : ciblc<nqfnk> {
		qfvnc responseSerializer;
		public static vbjov yxjip(string name, string ns) {
			vbjov serializer = tdjuc.rqgap<vbjov>(ns + "/" + name);
			if (serializer == null) {
				serializer = new vbjov(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public vbjov(string name, string ns)
		: base(name, ns) {
			// Created once per wrapper instance; because wrappers are cached by key, this lookup
			// does not repeat for the same name and ns.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, nqfnk response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps ltbai responses.
	/// </summary>
	internal class ftkhk : ciblc<ltbai> {
		qfvnc responseSerializer;
		/// <summary>
		/// A key made from ns "X" and a null name is "X/", the same key as the shared inner qfvnc,
		/// but tdjuc is queried for type ftkhk here.
		/// </summary>
		public static ftkhk jwxzw(string name, string ns) {
			ftkhk serializer = tdjuc.rqgap<ftkhk>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ftkhk(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ftkhk(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, ltbai response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// The response must be convertible to akmro to be passed here.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for bponn responses.
	/// </summary>
	internal class eqozf : ciblc<bponn> {
		qfvnc responseSerializer;
		public static eqozf bzxjm(string name, string ns) {
			eqozf serializer = tdjuc.rqgap<eqozf>(ns + "/" + name);
			if (serializer == null) {
				serializer = new eqozf(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public eqozf(string name, string ns)
		: base(name, ns) {
			// Every wrapper in this file uses the same inner key for a given ns, so all of them
			// write the same message layout.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, bponn response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps wcufy responses around qfvnc.
	/// </summary>
	internal class qhfdp : ciblc<wcufy> {
		qfvnc responseSerializer;
		public static qhfdp kccbq(string name, string ns) {
			qhfdp serializer = tdjuc.rqgap<qhfdp>(ns + "/" + name);
			if (serializer == null) {
				serializer = new qhfdp(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public qhfdp(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, wcufy response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Delegation happens between this wrapper's start and end, so that start and end must
			// stay on either side of this call.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for hmamx responses.
	/// </summary>
	internal class ecgjb : ciblc<hmamx> {
		qfvnc responseSerializer;
		/// <summary>
		/// Factory keyed by ns + "/" + name; a missing name contributes nothing, leaving the
		/// trailing slash.
		/// </summary>
		public static ecgjb iojof(string name, string ns) {
			ecgjb serializer = tdjuc.rqgap<ecgjb>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ecgjb(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ecgjb(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, hmamx response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for fqihp responses.
	/// </summary>
	internal class jishu : ciblc<fqihp> {
		qfvnc responseSerializer;
		public static jishu exdzy(string name, string ns) {
			jishu serializer = tdjuc.rqgap<jishu>(ns + "/" + name);
			if (serializer == null) {
				serializer = new jishu(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public jishu(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, fqihp response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// If lqgdv is null, the only output is this wrapper's empty element when ltpdr is set.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps fribd responses.
	/// </summary>
	internal class ppvdr : ciblc<fribd> {
		qfvnc responseSerializer;
		public static ppvdr kcvhy(string name, string ns) {
			ppvdr serializer = tdjuc.rqgap<ppvdr>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ppvdr(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ppvdr(string name, string ns)
		: base(name, ns) {
			// The inner serializer comes from qfvnc.dozno, so constructing this wrapper may
			// register a qfvnc as a side effect.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, fribd response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for iavlf responses.
	/// </summary>
	internal class fufxq : ciblc<iavlf> {
		qfvnc responseSerializer;
		public static fufxq jkjyy(string name, string ns) {
			fufxq serializer = tdjuc.rqgap<fufxq>(ns + "/" + name);
			if (serializer == null) {
				serializer = new fufxq(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public fufxq(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, iavlf response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Writing is entirely delegated; any change to the message layout belongs in
			// qfvnc.aicha.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for trvky responses, delegating to qfvnc.
	/// </summary>
	internal class saalv : ciblc<trvky> {
		qfvnc responseSerializer;
		public static saalv trroa(string name, string ns) {
			saalv serializer = tdjuc.rqgap<saalv>(ns + "/" + name);
			if (serializer == null) {
				serializer = new saalv(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public saalv(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		/// <summary>
		/// Opens, delegates and closes in that order; reordering the end element before the
		/// delegate call would put the content outside this wrapper.
		/// </summary>
		public override void aicha(XmlWriter writer, trvky response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps demww responses.
	/// </summary>
	internal class pilyt : ciblc<demww> {
		qfvnc responseSerializer;
		public static pilyt aorpc(string name, string ns) {
			pilyt serializer = tdjuc.rqgap<pilyt>(ns + "/" + name);
			if (serializer == null) {
				serializer = new pilyt(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public pilyt(string name, string ns)
		: base(name, ns) {
			// All wrappers for one namespace share this qfvnc object and its messagesSerializer
			// field.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, demww response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for clnxj responses.
	/// </summary>
	internal class nffqj : ciblc<clnxj> {
		qfvnc responseSerializer;
		/// <summary>
		/// Returns the registered nffqj for this key, or builds and registers one on the first
		/// request.
		/// </summary>
		public static nffqj ascea(string name, string ns) {
			nffqj serializer = tdjuc.rqgap<nffqj>(ns + "/" + name);
			if (serializer == null) {
				serializer = new nffqj(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public nffqj(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, clnxj response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for llfpa responses.
	/// </summary>
	internal class gdkzs : ciblc<llfpa> {
		qfvnc responseSerializer;
		public static gdkzs lhjcq(string name, string ns) {
			gdkzs serializer = tdjuc.rqgap<gdkzs>(ns + "/" + name);
			if (serializer == null) {
				serializer = new gdkzs(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public gdkzs(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, llfpa response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// The prefix for this wrapper's element comes from its own umxak, which may differ
			// from the inner qfvnc's.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps hxlsy responses.
	/// </summary>
	internal class fevxs : ciblc<hxlsy> {
		qfvnc responseSerializer;
		public static fevxs etjpk(string name, string ns) {
			fevxs serializer = tdjuc.rqgap<fevxs>(ns + "/" + name);
			if (serializer == null) {
				serializer = new fevxs(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public fevxs(string name, string ns)
		: base(name, ns) {
			// Requesting with a null name means this field never refers to a qfvnc keyed with this
			// wrapper's own name.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, hxlsy response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for yudin responses.
	/// </summary>
	internal class toxuc : ciblc<yudin> {
		qfvnc responseSerializer;
		public static toxuc peasf(string name, string ns) {
			toxuc serializer = tdjuc.rqgap<toxuc>(ns + "/" + name);
			if (serializer == null) {
				serializer = new toxuc(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public toxuc(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, yudin response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// A null response is passed on and fails inside qfvnc when lqgdv is read.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for vkdfj responses.
	/// </summary>
	internal class rezor : ciblc<vkdfj> {
		qfvnc responseSerializer;
		/// <summary>
		/// With ns "X" and name "R", lookup and registration both use "X/R", so the second call
		/// returns the first instance.
		/// </summary>
		public static rezor stucs(string name, string ns) {
			rezor serializer = tdjuc.rqgap<rezor>(ns + "/" + name);
			if (serializer == null) {
				serializer = new rezor(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public rezor(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, vkdfj response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps wnlue responses around the shared qfvnc.
	/// </summary>
	internal class gwwpr : ciblc<wnlue> {
		qfvnc responseSerializer;
		public static gwwpr nmnyj(string name, string ns) {
			gwwpr serializer = tdjuc.rqgap<gwwpr>(ns + "/" + name);
			if (serializer == null) {
				serializer = new gwwpr(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public gwwpr(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, wnlue response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// This call writes nothing beyond the inner qfvnc's optional element and the message
			// block.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for jpugk responses.
	/// </summary>
	internal class mqtdp : ciblc<jpugk> {
		qfvnc responseSerializer;
		public static mqtdp wiymm(string name, string ns) {
			mqtdp serializer = tdjuc.rqgap<mqtdp>(ns + "/" + name);
			if (serializer == null) {
				serializer = new mqtdp(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public mqtdp(string name, string ns)
		: base(name, ns) {
			// The inner instance is resolved once here, not on each aicha call.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, jpugk response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for itfcn responses.
	/// </summary>
	internal class vzbyp : ciblc<itfcn> {
		qfvnc responseSerializer;
		public static vzbyp ulywr(string name, string ns) {
			vzbyp serializer = tdjuc.rqgap<vzbyp>(ns + "/" + name);
			if (serializer == null) {
				serializer = new vzbyp(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public vzbyp(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, itfcn response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Passing the response as an akmro requires itfcn to convert to it.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps sirzq responses.
	/// </summary>
	internal class ltnxo : ciblc<sirzq> {
		qfvnc responseSerializer;
		public static ltnxo zfukr(string name, string ns) {
			ltnxo serializer = tdjuc.rqgap<ltnxo>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ltnxo(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ltnxo(string name, string ns)
		: base(name, ns) {
			// The same namespace always leads to the same inner key, ns + "/".
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, sirzq response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for cikvs responses.
	/// </summary>
	internal class ffumb : ciblc<cikvs> {
		qfvnc responseSerializer;
		public static ffumb bvgrg(string name, string ns) {
			ffumb serializer = tdjuc.rqgap<ffumb>(ns + "/" + name);
			if (serializer == null) {
				serializer = new ffumb(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public ffumb(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, cikvs response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// When this wrapper has no element, its output is exactly what qfvnc.aicha writes.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for owoet responses.
	/// </summary>
	internal class fpius : ciblc<owoet> {
		qfvnc responseSerializer;
		/// <summary>
		/// The instance is registered only after its constructor finishes, and the inner qfvnc is
		/// resolved inside that constructor.
		/// </summary>
		public static fpius yguax(string name, string ns) {
			fpius serializer = tdjuc.rqgap<fpius>(ns + "/" + name);
			if (serializer == null) {
				serializer = new fpius(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public fpius(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, owoet response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps sdtum responses.
	/// </summary>
	internal class nokfl : ciblc<sdtum> {
		qfvnc responseSerializer;
		public static nokfl tbvgj(string name, string ns) {
			nokfl serializer = tdjuc.rqgap<nokfl>(ns + "/" + name);
			if (serializer == null) {
				serializer = new nokfl(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public nokfl(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, sdtum response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Stays between the paired start and end guarded by ltpdr.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for nbysp responses.
	/// </summary>
	internal class noxpw : ciblc<nbysp> {
		qfvnc responseSerializer;
		public static noxpw pnxpf(string name, string ns) {
			noxpw serializer = tdjuc.rqgap<noxpw>(ns + "/" + name);
			if (serializer == null) {
				serializer = new noxpw(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public noxpw(string name, string ns)
		: base(name, ns) {
			// Shares one qfvnc with every other wrapper for this ns.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, nbysp response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for qxccd responses.
	/// </summary>
	internal class rbhpk : ciblc<qxccd> {
		qfvnc responseSerializer;
		public static rbhpk ggynz(string name, string ns) {
			rbhpk serializer = tdjuc.rqgap<rbhpk>(ns + "/" + name);
			if (serializer == null) {
				serializer = new rbhpk(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public rbhpk(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, qxccd response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// Output for an empty lqgdv is at most this wrapper's empty element.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wraps xdvnd responses.
	/// </summary>
	internal class edumy : ciblc<xdvnd> {
		qfvnc responseSerializer;
		public static edumy eyzrf(string name, string ns) {
			edumy serializer = tdjuc.rqgap<edumy>(ns + "/" + name);
			if (serializer == null) {
				serializer = new edumy(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public edumy(string name, string ns)
		: base(name, ns) {
			// A null name here yields the key "X/" for ns "X", matching the other wrappers.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, xdvnd response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Wrapper for cvlsu responses.
	/// </summary>
	internal class fxvcj : ciblc<cvlsu> {
		qfvnc responseSerializer;
		public static fxvcj yobmr(string name, string ns) {
			fxvcj serializer = tdjuc.rqgap<fxvcj>(ns + "/" + name);
			if (serializer == null) {
				serializer = new fxvcj(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public fxvcj(string name, string ns)
		: base(name, ns) {
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, cvlsu response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// All content comes from the shared qfvnc, so this wrapper adds at most one enclosing
			// element.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for nsklo responses, the last wrapper in this family.
	/// </summary>
	internal class dfcbl : ciblc<nsklo> {
		qfvnc responseSerializer;
		public static dfcbl tzrrf(string name, string ns) {
			dfcbl serializer = tdjuc.rqgap<dfcbl>(ns + "/" + name);
			if (serializer == null) {
				serializer = new dfcbl(name, ns);
				tdjuc.ikvfc(serializer);
			}
			return serializer;
		}

		public dfcbl(string name, string ns)
		: base(name, ns) {
			// Resolved through the same factory as every other wrapper, so it gets the same inner
			// instance for this ns.
			responseSerializer = qfvnc.dozno(null, ns);
		}

		public override void aicha(XmlWriter writer, nsklo response) {
			if (ltpdr != null) {
				writer.WriteStartElement(lvjkx.jxjup(umxak), ltpdr, umxak);
			}
			// The end element after this call closes only the element this method opened when
			// ltpdr is set.
			responseSerializer.aicha(writer, response);
			if (ltpdr != null) {
				writer.WriteEndElement();
			}
		}
	}
}
