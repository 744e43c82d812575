/*
 * Writes XML for a family of response objects, all following one pattern. Each serializer class
 * has a static factory that asks hnyek.wtspy for an instance under the key ns + "/" + name. When
 * none comes back, the factory builds one and hands it to hnyek.oowzj. nbwzg does the real work:
 * it may open its own element, and when the object's drhnc is set it passes drhnc to a cnnlk
 * serializer for a fixed "ResponseMessages" element. Every other class fetches an nbwzg for its
 * own namespace with a null name in its constructor. Its wtgzv writes its own optional element and
 * delegates the whole object to that nbwzg, so output nests as up to two wrapper elements around
 * ResponseMessages.
 */
using System.Xml;
using hfpbg;

namespace hfpbg
{
	/// <exclude />
	class nbwzg : uuoyx<aitnf>
	{
		/// <summary>
		/// Holds the cnnlk fetched by the most recent write whose object had drhnc set. It is
		/// reassigned on each such call rather than in the constructor, and stays null until the
		/// first one.
		/// </summary>
		cnnlk responseMessagesSerializer;

		/// <exclude />
		public static nbwzg kguxu(string name, string ns)
		{
			// The lookup key is ns + "/" + name. For ns "urn:a" and name "Foo" that is
			// "urn:a/Foo". A null name concatenates as empty and gives "urn:a/", which is the key
			// every wrapper's constructor asks for.
			nbwzg o = hnyek.wtspy<nbwzg>(ns + "/" + name);
			// A null result means wtspy found nothing for this key, so a fresh instance is built.
			if (o == null)
			{
				o = new nbwzg(name, ns);
				// The new instance is handed to hnyek.oowzj before it is returned, so the caller
				// gets this same object whether or not it was just created.
				hnyek.oowzj(o);
			}
			// Never null: a found instance passed the null check, and a constructor cannot yield
			// null.
			return o;
		}

		/// <exclude />
		public nbwzg(string name, string ns): base(name, ns)
		{
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, aitnf o)
		{
			// The wrapper element is optional: when hjojw is null nothing is opened, and the
			// content goes straight into whatever element the caller has open. WriteStartElement
			// takes prefix, local name and namespace, so hjojw is the local name, xtbzo the
			// namespace, and ymrjy.ytyfg(xtbzo) supplies the prefix.
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}

			// o is read without a check, so a null o throws NullReferenceException here, after any
			// start element above has already been written. With drhnc null the method writes at
			// most an empty wrapper element.
			if (o.drhnc != null) {
				// The cnnlk is fetched on every such write, with a fixed element name and a fixed
				// namespace that do not depend on xtbzo or on the ns this instance was built with.
				responseMessagesSerializer = cnnlk.kumnu("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Only drhnc reaches the writer; no other member of o is written by this class.
				responseMessagesSerializer.wtgzv(w, o.drhnc);
			}

			// Uses the same test as the opening, so start and end stay paired as long as hjojw
			// does not change during the call.
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class jeksn : uuoyx<cklnl>
	{
		/// <summary>
		/// The inner writer, set once in the constructor and never reassigned in this class; every
		/// write goes through it.
		/// </summary>
		nbwzg responseSerializer;

		/// <exclude />
		public static jeksn jdwnz(string name, string ns)
		{
			// Same lookup-or-build pattern as nbwzg.kguxu, with jeksn as the type argument and the
			// key ns + "/" + name.
			jeksn o = hnyek.wtspy<jeksn>(ns + "/" + name);
			if (o == null)
			{
				o = new jeksn(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public jeksn(string name, string ns): base(name, ns)
		{
			// Runs inside the constructor, before the factory passes this jeksn to oowzj, so the
			// nbwzg lookup under ns + "/" happens first. For ns "urn:a" it asks for "urn:a/".
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, cklnl o)
		{
			// This optional outer element uses the same prefix and namespace rules as nbwzg and
			// encloses everything nbwzg writes.
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// cklnl is passed where an aitnf is expected, so it must convert to aitnf. Inside this
			// element nbwzg may add its own element, then ResponseMessages if drhnc is set.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				// Closes only what the check above opened.
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class cyduq : uuoyx<rafxp>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static cyduq cbwly(string name, string ns)
		{
			cyduq o = hnyek.wtspy<cyduq>(ns + "/" + name);
			if (o == null)
			{
				o = new cyduq(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public cyduq(string name, string ns): base(name, ns)
		{
			// The same ns is passed on, so the inner nbwzg shares this serializer's namespace
			// while getting a null name.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, rafxp o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// A null o is not checked here. It reaches nbwzg.wtgzv, which throws on reading drhnc
			// after this outer start element has been written.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class bpqrm : uuoyx<iguxo>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static bpqrm ndtkj(string name, string ns)
		{
			// Worked key: ns "urn:b" with name "Bar" gives "urn:b/Bar", and the type argument
			// bpqrm fixes the type wtspy must return.
			bpqrm o = hnyek.wtspy<bpqrm>(ns + "/" + name);
			if (o == null)
			{
				o = new bpqrm(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public bpqrm(string name, string ns): base(name, ns)
		{
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, iguxo o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// iguxo converts to aitnf for this call. Output order is the outer start element, then
			// nbwzg's output, then the end element.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class bqdsc : uuoyx<kcris>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static bqdsc oxqcd(string name, string ns)
		{
			bqdsc o = hnyek.wtspy<bqdsc>(ns + "/" + name);
			if (o == null)
			{
				o = new bqdsc(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public bqdsc(string name, string ns): base(name, ns)
		{
			// The name given to bqdsc is not forwarded; nbwzg always receives null as its name.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, kcris o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// Apart from the optional element, everything written for kcris comes from nbwzg, so
			// any change there changes this output too.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class friru : uuoyx<rcwpw>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static friru rqzgn(string name, string ns)
		{
			friru o = hnyek.wtspy<friru>(ns + "/" + name);
			if (o == null)
			{
				// On a first call the constructor also triggers the nested nbwzg lookup. That may
				// pass two new objects to oowzj in turn: the nbwzg, then this friru.
				o = new friru(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public friru(string name, string ns): base(name, ns)
		{
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, rcwpw o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// The rcwpw value is written only through its aitnf view; members beyond drhnc are not
			// written here.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class thsum : uuoyx<ryubv>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static thsum xkbce(string name, string ns)
		{
			thsum o = hnyek.wtspy<thsum>(ns + "/" + name);
			if (o == null)
			{
				o = new thsum(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public thsum(string name, string ns): base(name, ns)
		{
			// Two wrappers built with the same ns, such as thsum and azhxi with "urn:c", both ask
			// nbwzg.kguxu for the key "urn:c/".
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, ryubv o)
		{
			// With hjojw null, thsum adds no element of its own, and its output is exactly what
			// nbwzg writes for the object.
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class azhxi : uuoyx<tfels>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static azhxi huzpi(string name, string ns)
		{
			// A non-null result is returned as found; the constructor, and with it the nested
			// nbwzg lookup, does not run again.
			azhxi o = hnyek.wtspy<azhxi>(ns + "/" + name);
			if (o == null)
			{
				o = new azhxi(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public azhxi(string name, string ns): base(name, ns)
		{
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, tfels o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// tfels is handed on unchanged; the object itself is not altered here.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class gbmwc : uuoyx<xdwjg>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static gbmwc vzaxe(string name, string ns)
		{
			// Returns a gbmwc typed instance for key ns + "/" + name, building and registering one
			// only when the lookup comes back null.
			gbmwc o = hnyek.wtspy<gbmwc>(ns + "/" + name);
			if (o == null)
			{
				o = new gbmwc(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public gbmwc(string name, string ns): base(name, ns)
		{
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, xdwjg o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// Delegation is synchronous; the end element below is written only after nbwzg
			// returns.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class bqsqs : uuoyx<pajly>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static bqsqs vscsx(string name, string ns)
		{
			bqsqs o = hnyek.wtspy<bqsqs>(ns + "/" + name);
			if (o == null)
			{
				o = new bqsqs(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public bqsqs(string name, string ns): base(name, ns)
		{
			// Fetched once per bqsqs instance, not per write, unlike the cnnlk that nbwzg fetches
			// on every write.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, pajly o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// If nbwzg throws, for example on a null o, the end element below is never written,
			// and the writer is left with this element open.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class kjosx : uuoyx<mymmg>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static kjosx liewc(string name, string ns)
		{
			kjosx o = hnyek.wtspy<kjosx>(ns + "/" + name);
			if (o == null)
			{
				o = new kjosx(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public kjosx(string name, string ns): base(name, ns)
		{
			// Same nested lookup as the other wrappers; kjosx depends on nbwzg being constructible
			// for its ns.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, mymmg o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// mymmg reaches nbwzg as an aitnf; only its drhnc decides whether ResponseMessages
			// appears.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class cefzk : uuoyx<lgznt>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static cefzk hxvmq(string name, string ns)
		{
			// Key example: ns "urn:d" with name "Baz" gives "urn:d/Baz"; an empty name would give
			// "urn:d/", the same key as a null name.
			cefzk o = hnyek.wtspy<cefzk>(ns + "/" + name);
			if (o == null)
			{
				o = new cefzk(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public cefzk(string name, string ns): base(name, ns)
		{
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, lgznt o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// The outer element from cefzk, if any, is the parent of whatever nbwzg emits.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class czako : uuoyx<emkxo>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static czako gbqre(string name, string ns)
		{
			czako o = hnyek.wtspy<czako>(ns + "/" + name);
			if (o == null)
			{
				o = new czako(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public czako(string name, string ns): base(name, ns)
		{
			// The ns passed to czako is forwarded unchanged, so czako's namespace and its inner
			// nbwzg's namespace always match.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, emkxo o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// No data of emkxo beyond what nbwzg reads is written by this class.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class aufvl : uuoyx<ritmj>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static aufvl gebsk(string name, string ns)
		{
			aufvl o = hnyek.wtspy<aufvl>(ns + "/" + name);
			if (o == null)
			{
				o = new aufvl(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public aufvl(string name, string ns): base(name, ns)
		{
			// Set before the factory returns, so a caller never sees an aufvl whose inner writer
			// is unset.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, ritmj o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// ritmj must convert to aitnf for this call to compile.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class gbarv : uuoyx<auish>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static gbarv yvhxf(string name, string ns)
		{
			// The same key pattern as every factory here; only the type argument gbarv differs.
			gbarv o = hnyek.wtspy<gbarv>(ns + "/" + name);
			if (o == null)
			{
				o = new gbarv(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public gbarv(string name, string ns): base(name, ns)
		{
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, auish o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// Output for auish nests this class's element, nbwzg's element and then
			// ResponseMessages, each present only when its own condition holds.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class rooem : uuoyx<cxboq>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static rooem jbjis(string name, string ns)
		{
			rooem o = hnyek.wtspy<rooem>(ns + "/" + name);
			if (o == null)
			{
				o = new rooem(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public rooem(string name, string ns): base(name, ns)
		{
			// rooem shares its nbwzg with any other serializer whose lookup under ns + "/" returns
			// the same instance.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, cxboq o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// cxboq passes through as an aitnf; null handling is left to nbwzg.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class guboz : uuoyx<dzljo>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static guboz xjwjs(string name, string ns)
		{
			guboz o = hnyek.wtspy<guboz>(ns + "/" + name);
			if (o == null)
			{
				o = new guboz(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public guboz(string name, string ns): base(name, ns)
		{
			// Constructed via the nested factory, so the first guboz built for an ns may also be
			// what brings the nbwzg for that ns into being.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, dzljo o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// Start and end elements here bracket nbwzg's output, keeping the nesting balanced
			// whenever hjojw stays the same.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class nzlmm : uuoyx<azbje>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static nzlmm xacvq(string name, string ns)
		{
			nzlmm o = hnyek.wtspy<nzlmm>(ns + "/" + name);
			if (o == null)
			{
				o = new nzlmm(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public nzlmm(string name, string ns): base(name, ns)
		{
			// As in each wrapper, the name is dropped and null is passed to nbwzg.kguxu.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, azbje o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// azbje is written only through the aitnf path.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class jrbcx : uuoyx<ondxp>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static jrbcx stpqp(string name, string ns)
		{
			jrbcx o = hnyek.wtspy<jrbcx>(ns + "/" + name);
			if (o == null)
			{
				o = new jrbcx(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public jrbcx(string name, string ns): base(name, ns)
		{
			// Fixed at construction; jrbcx has no other path to nbwzg.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, ondxp o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// A null ondxp throws inside nbwzg after this element has been started.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class yrnyu : uuoyx<abbdz>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static yrnyu murgw(string name, string ns)
		{
			yrnyu o = hnyek.wtspy<yrnyu>(ns + "/" + name);
			if (o == null)
			{
				o = new yrnyu(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public yrnyu(string name, string ns): base(name, ns)
		{
			// The lookup key here is ns + "/", since the name is null.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, abbdz o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// Content of abbdz comes only from nbwzg; yrnyu writes no attributes or text of its
			// own.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class sarbs : uuoyx<ukycd>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static sarbs mvwhd(string name, string ns)
		{
			sarbs o = hnyek.wtspy<sarbs>(ns + "/" + name);
			if (o == null)
			{
				o = new sarbs(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public sarbs(string name, string ns): base(name, ns)
		{
			// sarbs follows the same build order: nested nbwzg first, then this instance goes to
			// oowzj.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, ukycd o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// ukycd is converted to aitnf for this call.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class ldhvr : uuoyx<thkvi>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static ldhvr yuppr(string name, string ns)
		{
			ldhvr o = hnyek.wtspy<ldhvr>(ns + "/" + name);
			if (o == null)
			{
				o = new ldhvr(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public ldhvr(string name, string ns): base(name, ns)
		{
			// ldhvr's inner writer uses its namespace with a null name.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, thkvi o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// When hjojw is null, thkvi's output is nbwzg's output alone.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class pwlmv : uuoyx<oaxba>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static pwlmv msnpw(string name, string ns)
		{
			pwlmv o = hnyek.wtspy<pwlmv>(ns + "/" + name);
			if (o == null)
			{
				o = new pwlmv(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public pwlmv(string name, string ns): base(name, ns)
		{
			// Set once; pwlmv never replaces it later.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, oaxba o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// oaxba's drhnc decides whether ResponseMessages is written.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class tgobj : uuoyx<fqgvr>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static tgobj regsx(string name, string ns)
		{
			tgobj o = hnyek.wtspy<tgobj>(ns + "/" + name);
			if (o == null)
			{
				o = new tgobj(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public tgobj(string name, string ns): base(name, ns)
		{
			// tgobj asks for the nbwzg under ns + "/".
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, fqgvr o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// fqgvr goes through unchanged as an aitnf.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class hccqq : uuoyx<tdvhs>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static hccqq yzvtg(string name, string ns)
		{
			hccqq o = hnyek.wtspy<hccqq>(ns + "/" + name);
			if (o == null)
			{
				o = new hccqq(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public hccqq(string name, string ns): base(name, ns)
		{
			// Same nested lookup as the other wrappers.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, tdvhs o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// The element wraps whatever nbwzg writes for tdvhs.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class rolsi : uuoyx<cduxx>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static rolsi bsukt(string name, string ns)
		{
			rolsi o = hnyek.wtspy<rolsi>(ns + "/" + name);
			if (o == null)
			{
				o = new rolsi(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public rolsi(string name, string ns): base(name, ns)
		{
			// rolsi forwards only ns and passes null as the name.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, cduxx o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// A null cduxx throws in nbwzg after this start element is written.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class qqqun : uuoyx<nbaxp>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static qqqun nwjlx(string name, string ns)
		{
			qqqun o = hnyek.wtspy<qqqun>(ns + "/" + name);
			if (o == null)
			{
				o = new qqqun(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public qqqun(string name, string ns): base(name, ns)
		{
			// Set once at construction; every write of qqqun uses it.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, nbaxp o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// nbaxp is written only through the aitnf path.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class yfqrm : uuoyx<djdwa>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static yfqrm zfvqv(string name, string ns)
		{
			yfqrm o = hnyek.wtspy<yfqrm>(ns + "/" + name);
			if (o == null)
			{
				o = new yfqrm(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public yfqrm(string name, string ns): base(name, ns)
		{
			// yfqrm forwards its ns; the nbwzg lookup key is ns + "/".
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, djdwa o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// djdwa passes to nbwzg unchanged.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class ixvuf : uuoyx<nciwv>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static ixvuf oowed(string name, string ns)
		{
			ixvuf o = hnyek.wtspy<ixvuf>(ns + "/" + name);
			if (o == null)
			{
				o = new ixvuf(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public ixvuf(string name, string ns): base(name, ns)
		{
			// The nested nbwzg is fetched before this ixvuf goes to oowzj.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, nciwv o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// Output order: optional element, nbwzg output, end element.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class ipucc : uuoyx<nmulm>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static ipucc mzcym(string name, string ns)
		{
			ipucc o = hnyek.wtspy<ipucc>(ns + "/" + name);
			if (o == null)
			{
				o = new ipucc(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public ipucc(string name, string ns): base(name, ns)
		{
			// ipucc's name is not forwarded to nbwzg.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, nmulm o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// nmulm must convert to aitnf here.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class bdmzt : uuoyx<alghn>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static bdmzt umwij(string name, string ns)
		{
			bdmzt o = hnyek.wtspy<bdmzt>(ns + "/" + name);
			if (o == null)
			{
				o = new bdmzt(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public bdmzt(string name, string ns): base(name, ns)
		{
			// Set once; bdmzt never reassigns it.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, alghn o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// alghn's drhnc controls whether ResponseMessages appears.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class wdubt : uuoyx<lnclr>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static wdubt hxkej(string name, string ns)
		{
			wdubt o = hnyek.wtspy<wdubt>(ns + "/" + name);
			if (o == null)
			{
				o = new wdubt(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public wdubt(string name, string ns): base(name, ns)
		{
			// wdubt uses the same inner lookup as the other wrappers.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, lnclr o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// An exception from nbwzg leaves this element unclosed.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class zcpgh : uuoyx<bxjfq>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static zcpgh fuwlj(string name, string ns)
		{
			zcpgh o = hnyek.wtspy<zcpgh>(ns + "/" + name);
			if (o == null)
			{
				o = new zcpgh(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public zcpgh(string name, string ns): base(name, ns)
		{
			// zcpgh's nbwzg shares its namespace.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, bxjfq o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// bxjfq is written only through the aitnf path.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class mcfhq : uuoyx<srozy>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static mcfhq pgdsi(string name, string ns)
		{
			mcfhq o = hnyek.wtspy<mcfhq>(ns + "/" + name);
			if (o == null)
			{
				o = new mcfhq(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public mcfhq(string name, string ns): base(name, ns)
		{
			// Fetched once per mcfhq instance.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, srozy o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// srozy passes to nbwzg unchanged.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class elkdi : uuoyx<lhwfw>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static elkdi midgo(string name, string ns)
		{
			elkdi o = hnyek.wtspy<elkdi>(ns + "/" + name);
			if (o == null)
			{
				o = new elkdi(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public elkdi(string name, string ns): base(name, ns)
		{
			// elkdi looks up nbwzg with a null name.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, lhwfw o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// The element brackets nbwzg's output for lhwfw.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class zadme : uuoyx<kdxcf>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static zadme jerta(string name, string ns)
		{
			zadme o = hnyek.wtspy<zadme>(ns + "/" + name);
			if (o == null)
			{
				o = new zadme(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public zadme(string name, string ns): base(name, ns)
		{
			// zadme forwards only its ns.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, kdxcf o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// kdxcf must convert to aitnf.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
	/// <exclude />
	class mmbit : uuoyx<wsnzn>
	{
		nbwzg responseSerializer;

		/// <exclude />
		public static mmbit lhman(string name, string ns)
		{
			mmbit o = hnyek.wtspy<mmbit>(ns + "/" + name);
			if (o == null)
			{
				o = new mmbit(name, ns);
				hnyek.oowzj(o);
			}
			return o;
		}

		/// <exclude />
		public mmbit(string name, string ns): base(name, ns)
		{
			// mmbit's inner nbwzg is fetched before this instance is passed to oowzj.
			responseSerializer = nbwzg.kguxu(null, ns);
		}

		/// <exclude />
		public override void wtgzv(XmlWriter w, wsnzn o)
		{
			if (hjojw != null) {
				w.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			// wsnzn's output comes entirely from nbwzg inside the optional element.
			responseSerializer.wtgzv(w, o);
			if (hjojw != null) {
				w.WriteEndElement();
			}
		}

	}
}
