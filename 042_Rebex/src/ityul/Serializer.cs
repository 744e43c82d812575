/*
 * Serializes a family of value types to XML through an XmlWriter. Each class handles one value
 * type and is obtained from a static factory that caches instances in fchyj under the key
 * namespaceUri + "/" + elementName. orbhs does the actual content writing: it optionally opens a
 * wrapper element, hands the value's cafek member to a znnts serializer for the ResponseMessages
 * element, then closes the wrapper. Every other class here wraps orbhs. Its constructor fetches an
 * orbhs for the same namespace with a null element name, and its zixwl opens its own element,
 * passes the value to that orbhs and closes the element.
 */
using System.Xml;

namespace ityul
{
	/// <summary>
	/// Writes the content that every value type in this file shares: an optional element around the
	/// ResponseMessages data held in ffdrn.cafek. The wrapper serializers below all delegate to an
	/// instance of this class.
	/// </summary>
	internal class orbhs : uhdgp<ffdrn>
	{
		/// <summary>
		/// Reassigned on each zixwl call whose value has a non-null cafek, and read only within
		/// that same call, so it holds no state that carries over between calls.
		/// </summary>
		private znnts responseMessagesSerializer;

		/// <summary>
		/// Returns the serializer cached under namespaceUri + "/" + elementName, building and
		/// registering one on a miss. For example, element "Item" in namespace "urn:a" gives the
		/// key "urn:a/Item". A null element name gives "urn:a/", because C# string concatenation
		/// treats null as empty; the wrapper constructors below look up that key.
		/// </summary>
		public static orbhs lqrwi(string elementName, string namespaceUri)
		{
			orbhs serializer = fchyj.ehfpe<orbhs>(namespaceUri + "/" + elementName);
			// A null result from ehfpe means no orbhs is registered under this key yet.
			if (serializer == null)
			{
				serializer = new orbhs(elementName, namespaceUri);
				// Hands the new instance to fchyj so that later ehfpe lookups with the same key
				// can return it instead of building another.
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Passes both names to the base unchanged. Calling this constructor directly skips the
		/// registration that lqrwi performs.
		/// </summary>
		public orbhs(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		/// <summary>
		/// Writes the start tag when hhbug is set, then the cafek content, then the matching end
		/// tag. value is not checked for null, and cafek is read from it on every call.
		/// </summary>
		public override void zixwl(XmlWriter writer, ffdrn value)
		{
			// hhbug is the local name in the WriteStartElement call below. When it is null, no
			// element is opened here, and the content goes straight into whatever element the
			// writer already has open.
			if (hhbug != null)
			{
				// Uses the XmlWriter overload (prefix, localName, ns): the prefix is the result of
				// doghs.osgwj for hdzhn, and hdzhn is also the element's namespace URI.
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			// With a null cafek nothing is written for it, so when hhbug is set the output is an
			// empty element.
			if (value.cafek != null)
			{
				// The element name and namespace are fixed literals here, so the ResponseMessages
				// element keeps that namespace whatever namespaceUri this orbhs was created with.
				responseMessagesSerializer = znnts.wmheo("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessagesSerializer.zixwl(writer, value.cafek);
			}
			// Repeats the opening test so an end tag is written only when this method wrote a
			// start tag. An unmatched WriteEndElement would close an element that belongs to the
			// caller.
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializes zfbul values by putting the orbhs output inside this serializer's own element.
	/// Because value is passed to orbhs.zixwl, zfbul must convert implicitly to ffdrn, and only
	/// that ffdrn part, cafek, reaches the output.
	/// </summary>
	internal class pefvu : uhdgp<zfbul>
	{
		/// <summary>
		/// Obtained from orbhs.lqrwi with a null element name. Every serializer here built for the
		/// same namespace therefore asks the cache under the same key, namespaceUri + "/".
		/// </summary>
		private orbhs baseSerializer;

		/// <summary>
		/// Lookup-or-create keyed by namespaceUri + "/" + elementName. On a miss, the new pefvu's
		/// constructor also fetches or creates the inner orbhs before the instance is registered.
		/// </summary>
		public static pefvu poexw(string elementName, string namespaceUri)
		{
			pefvu serializer = fchyj.ehfpe<pefvu>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new pefvu(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public pefvu(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Fetched once at construction, so the inner serializer is fixed before any zixwl
			// call. Its cache key is namespaceUri + "/", and the element around the content is
			// this serializer's own.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The output nests as this serializer's element, then any element orbhs adds from its own
		/// hhbug, then ResponseMessages.
		/// </summary>
		public override void zixwl(XmlWriter writer, zfbul value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			// The inner call writes between this start tag and the end tag below. If it throws,
			// the end tag here is not written.
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for sgvwu values, with the same structure as pefvu. The inner orbhs is taken from
	/// the cache at construction, and the value is passed to it as an ffdrn.
	/// </summary>
	internal class usqxy : uhdgp<sgvwu>
	{
		private orbhs baseSerializer;

		public static usqxy wnsyv(string elementName, string namespaceUri)
		{
			usqxy serializer = fchyj.ehfpe<usqxy>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new usqxy(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public usqxy(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Asking for the namespace-only key means this serializer and any other wrapper
			// sharing namespaceUri look up the same inner orbhs entry.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Nothing specific to sgvwu is written here. Only cafek reaches the output, inside this
		/// serializer's element when hhbug is non-null.
		/// </summary>
		public override void zixwl(XmlWriter writer, sgvwu value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps the orbhs content for fdruz values in an optional outer element.
	/// </summary>
	internal class fyryr : uhdgp<fdruz>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// For example, namespace "urn:a" with element "B" checks the key "urn:a/B". On a miss, it
		/// constructs, registers and returns a new fyryr.
		/// </summary>
		public static fyryr xhxoi(string elementName, string namespaceUri)
		{
			fyryr serializer = fchyj.ehfpe<fyryr>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new fyryr(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public fyryr(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, fdruz value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			// The start and end tags are guarded by the same hhbug test, so they pair up around
			// the orbhs content.
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for uujdd values that adds only an outer element around the shared orbhs output.
	/// </summary>
	internal class wbmfv : uhdgp<uujdd>
	{
		private orbhs baseSerializer;

		public static wbmfv gdvlu(string elementName, string namespaceUri)
		{
			wbmfv serializer = fchyj.ehfpe<wbmfv>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new wbmfv(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Building a wbmfv can itself create and register an orbhs when none is cached under
		/// namespaceUri + "/". Later constructions for that namespace can then find it.
		/// </summary>
		public wbmfv(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// A null value is not checked here. orbhs.zixwl reads cafek from it.
		/// </summary>
		public override void zixwl(XmlWriter writer, uujdd value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Outer-element serializer for cdjpj values. All content comes from the inner orbhs.
	/// </summary>
	internal class jkrco : uhdgp<cdjpj>
	{
		/// <summary>
		/// Set only in the constructor. zixwl uses it for all content, so this class contributes
		/// nothing but the outer element.
		/// </summary>
		private orbhs baseSerializer;

		public static jkrco nmcwk(string elementName, string namespaceUri)
		{
			jkrco serializer = fchyj.ehfpe<jkrco>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new jkrco(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public jkrco(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// If hhbug is null, this call writes exactly what orbhs writes, with no tag of its own.
		/// </summary>
		public override void zixwl(XmlWriter writer, cdjpj value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for amikm values that delegates to orbhs after opening its optional element.
	/// </summary>
	internal class bdznl : uhdgp<amikm>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// A second call with the same two names returns the cached bdznl, assuming fchyj still
		/// holds it, rather than running the constructor again.
		/// </summary>
		public static bdznl uhyia(string elementName, string namespaceUri)
		{
			bdznl serializer = fchyj.ehfpe<bdznl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new bdznl(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public bdznl(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The order matters: start tag, inner content, end tag. Moving the orbhs call outside the
		/// two tests would put the content beside the element instead of inside it.
		/// </summary>
		public override void zixwl(XmlWriter writer, amikm value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Handles jnxdz values by passing them on, as ffdrn, to the namespace's orbhs.
	/// </summary>
	internal class ofkfi : uhdgp<jnxdz>
	{
		private orbhs baseSerializer;

		public static ofkfi ruusp(string elementName, string namespaceUri)
		{
			ofkfi serializer = fchyj.ehfpe<ofkfi>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ofkfi(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public ofkfi(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// The null element name only affects the cache key and the name given to the inner
			// orbhs. This serializer's own elementName still goes to the base.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Writes this serializer's element in namespace hdzhn with the prefix from doghs.osgwj,
		/// then the shared content, then closes the element.
		/// </summary>
		public override void zixwl(XmlWriter writer, jnxdz value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper serializer for suqew values, built and cached the same way as the other wrappers
	/// here.
	/// </summary>
	internal class jvrdm : uhdgp<suqew>
	{
		private orbhs baseSerializer;

		public static jvrdm gbiyr(string elementName, string namespaceUri)
		{
			// The cache lookup is typed as jvrdm, and the key contains only the namespace and
			// element name.
			jvrdm serializer = fchyj.ehfpe<jvrdm>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new jvrdm(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public jvrdm(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// suqew is passed where orbhs expects an ffdrn, so it is written through that conversion.
		/// </summary>
		public override void zixwl(XmlWriter writer, suqew value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for adhji values; its output is an optional element holding the orbhs content.
	/// </summary>
	internal class pblgp : uhdgp<adhji>
	{
		private orbhs baseSerializer;

		public static pblgp ggzpo(string elementName, string namespaceUri)
		{
			pblgp serializer = fchyj.ehfpe<pblgp>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new pblgp(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public pblgp(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Balanced tags depend on hhbug keeping the same value between the two tests of this call.
		/// </summary>
		public override void zixwl(XmlWriter writer, adhji value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for bkces values that reuses the namespace's orbhs for its content.
	/// </summary>
	internal class fmxee : uhdgp<bkces>
	{
		private orbhs baseSerializer;

		public static fmxee rgulo(string elementName, string namespaceUri)
		{
			fmxee serializer = fchyj.ehfpe<fmxee>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new fmxee(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public fmxee(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Runs on every direct construction. Only the factory rgulo registers the resulting
			// fmxee.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// With a non-null cafek, the output contains a ResponseMessages element in the fixed
		/// messages namespace, whatever namespace this serializer uses.
		/// </summary>
		public override void zixwl(XmlWriter writer, bkces value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Outer-element serializer for twbka values.
	/// </summary>
	internal class qaysw : uhdgp<twbka>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// Cached factory: a null from ehfpe triggers construction and a yodvk registration;
		/// otherwise the stored qaysw is returned as is.
		/// </summary>
		public static qaysw gxqgh(string elementName, string namespaceUri)
		{
			qaysw serializer = fchyj.ehfpe<qaysw>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new qaysw(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public qaysw(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Empty content, meaning a null cafek, still produces this serializer's element when hhbug
		/// is set.
		/// </summary>
		public override void zixwl(XmlWriter writer, twbka value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for htshg values built around the shared orbhs.
	/// </summary>
	internal class mboku : uhdgp<htshg>
	{
		private orbhs baseSerializer;

		public static mboku afsgt(string elementName, string namespaceUri)
		{
			mboku serializer = fchyj.ehfpe<mboku>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new mboku(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public mboku(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// No wrapper is written when hhbug is null, so the caller must have an element open if the
		/// content needs a parent.
		/// </summary>
		public override void zixwl(XmlWriter writer, htshg value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for faafh values; it contributes an outer element and delegates the rest.
	/// </summary>
	internal class hjgsv : uhdgp<faafh>
	{
		private orbhs baseSerializer;

		public static hjgsv cpofn(string elementName, string namespaceUri)
		{
			hjgsv serializer = fchyj.ehfpe<hjgsv>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new hjgsv(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public hjgsv(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// The namespace passed here is the same one this serializer was created with, so the
			// inner orbhs and this wrapper agree on namespaceUri.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, faafh value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for dpbfp values; the structure matches the other wrappers.
	/// </summary>
	internal class btnus : uhdgp<dpbfp>
	{
		private orbhs baseSerializer;

		public static btnus wqofz(string elementName, string namespaceUri)
		{
			btnus serializer = fchyj.ehfpe<btnus>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new btnus(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public btnus(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The value goes to orbhs unchanged apart from the conversion to ffdrn; no field of dpbfp
		/// is read here.
		/// </summary>
		public override void zixwl(XmlWriter writer, dpbfp value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps qgvyo values, with orbhs writing the content.
	/// </summary>
	internal class fgkso : uhdgp<qgvyo>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// Example key: namespace "urn:a", element "Q" gives "urn:a/Q". A null element name would
		/// give "urn:a/", the same text the inner orbhs key uses.
		/// </summary>
		public static fgkso zdvnj(string elementName, string namespaceUri)
		{
			fgkso serializer = fchyj.ehfpe<fgkso>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new fgkso(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public fgkso(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, qgvyo value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for jlojz values, layered on orbhs.
	/// </summary>
	internal class wzrbz : uhdgp<jlojz>
	{
		private orbhs baseSerializer;

		public static wzrbz okeyo(string elementName, string namespaceUri)
		{
			wzrbz serializer = fchyj.ehfpe<wzrbz>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new wzrbz(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public wzrbz(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Three steps: optional start tag, delegated content, optional end tag.
		/// </summary>
		public override void zixwl(XmlWriter writer, jlojz value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Outer-element serializer for xwjps values.
	/// </summary>
	internal class pruni : uhdgp<xwjps>
	{
		private orbhs baseSerializer;

		public static pruni krcgi(string elementName, string namespaceUri)
		{
			pruni serializer = fchyj.ehfpe<pruni>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new pruni(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public pruni(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Fetching the inner serializer here, rather than in zixwl, keeps each write call free
			// of cache lookups.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, xwjps value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for mkvrh values that delegates its content to orbhs.
	/// </summary>
	internal class gbhwe : uhdgp<mkvrh>
	{
		private orbhs baseSerializer;

		public static gbhwe wldbp(string elementName, string namespaceUri)
		{
			gbhwe serializer = fchyj.ehfpe<gbhwe>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new gbhwe(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public gbhwe(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// value is forwarded without a null check; the inner call reads its cafek.
		/// </summary>
		public override void zixwl(XmlWriter writer, mkvrh value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for jzzbu values wrapping the shared orbhs output.
	/// </summary>
	internal class wkphr : uhdgp<jzzbu>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// Creates, registers and returns a wkphr only when none is cached under namespaceUri + "/"
		/// + elementName.
		/// </summary>
		public static wkphr iimlt(string elementName, string namespaceUri)
		{
			wkphr serializer = fchyj.ehfpe<wkphr>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new wkphr(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public wkphr(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, jzzbu value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for pgctc values, built on the namespace's orbhs.
	/// </summary>
	internal class abhpw : uhdgp<pgctc>
	{
		private orbhs baseSerializer;

		public static abhpw lpsfv(string elementName, string namespaceUri)
		{
			abhpw serializer = fchyj.ehfpe<abhpw>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new abhpw(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public abhpw(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The prefix comes from doghs.osgwj applied to hdzhn, the same namespace passed as the
		/// element's URI.
		/// </summary>
		public override void zixwl(XmlWriter writer, pgctc value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps qhrqv values in an optional element around the orbhs content.
	/// </summary>
	internal class suhtl : uhdgp<qhrqv>
	{
		private orbhs baseSerializer;

		public static suhtl dcmfx(string elementName, string namespaceUri)
		{
			suhtl serializer = fchyj.ehfpe<suhtl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new suhtl(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public suhtl(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// An exception inside the orbhs call leaves this serializer's element open on the writer.
		/// </summary>
		public override void zixwl(XmlWriter writer, qhrqv value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for cecle values, with the content written by orbhs.
	/// </summary>
	internal class avuwv : uhdgp<cecle>
	{
		private orbhs baseSerializer;

		public static avuwv fiitr(string elementName, string namespaceUri)
		{
			avuwv serializer = fchyj.ehfpe<avuwv>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new avuwv(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public avuwv(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// If no orbhs is cached for this namespace yet, this line creates and registers one as
			// a side effect.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, cecle value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Outer-element serializer for owlrh values.
	/// </summary>
	internal class kgumu : uhdgp<owlrh>
	{
		private orbhs baseSerializer;

		public static kgumu lzcky(string elementName, string namespaceUri)
		{
			kgumu serializer = fchyj.ehfpe<kgumu>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new kgumu(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public kgumu(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Produces the same content as every other wrapper here for an equal ffdrn part; only the
		/// outer element's name and namespace differ.
		/// </summary>
		public override void zixwl(XmlWriter writer, owlrh value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for xzveb values using the shared orbhs.
	/// </summary>
	internal class gspxl : uhdgp<xzveb>
	{
		private orbhs baseSerializer;

		public static gspxl zzexs(string elementName, string namespaceUri)
		{
			gspxl serializer = fchyj.ehfpe<gspxl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new gspxl(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public gspxl(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The hhbug test runs twice, so the start and end tags are both written or both skipped.
		/// </summary>
		public override void zixwl(XmlWriter writer, xzveb value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper serializer for rtsdo values.
	/// </summary>
	internal class wqtpz : uhdgp<rtsdo>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// A miss constructs the wqtpz before registering it, so the inner orbhs is already in
		/// place when the instance becomes visible through fchyj.
		/// </summary>
		public static wqtpz haumr(string elementName, string namespaceUri)
		{
			wqtpz serializer = fchyj.ehfpe<wqtpz>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new wqtpz(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public wqtpz(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, rtsdo value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ljzku values that delegates content to orbhs.
	/// </summary>
	internal class kqjhe : uhdgp<ljzku>
	{
		private orbhs baseSerializer;

		public static kqjhe xcqcb(string elementName, string namespaceUri)
		{
			kqjhe serializer = fchyj.ehfpe<kqjhe>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new kqjhe(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public kqjhe(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// ljzku reaches orbhs through its implicit conversion to ffdrn.
		/// </summary>
		public override void zixwl(XmlWriter writer, ljzku value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ozvqw values; it adds an optional outer element.
	/// </summary>
	internal class rgluu : uhdgp<ozvqw>
	{
		private orbhs baseSerializer;

		public static rgluu ipylg(string elementName, string namespaceUri)
		{
			rgluu serializer = fchyj.ehfpe<rgluu>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new rgluu(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public rgluu(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// With hhbug null and cafek null, this call writes nothing at all.
		/// </summary>
		public override void zixwl(XmlWriter writer, ozvqw value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps swrgk values around the shared orbhs output.
	/// </summary>
	internal class bvfql : uhdgp<swrgk>
	{
		private orbhs baseSerializer;

		public static bvfql lklxj(string elementName, string namespaceUri)
		{
			bvfql serializer = fchyj.ehfpe<bvfql>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new bvfql(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public bvfql(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Shares the namespace-only cache key with the other wrappers' inner serializers.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, swrgk value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for gusvb values layered on orbhs.
	/// </summary>
	internal class eioxz : uhdgp<gusvb>
	{
		private orbhs baseSerializer;

		public static eioxz fivpx(string elementName, string namespaceUri)
		{
			eioxz serializer = fchyj.ehfpe<eioxz>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new eioxz(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public eioxz(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The start tag, the delegated content and the end tag must stay in this order for the
		/// output to nest correctly.
		/// </summary>
		public override void zixwl(XmlWriter writer, gusvb value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for fsapd values with an optional outer element.
	/// </summary>
	internal class xqhxl : uhdgp<fsapd>
	{
		private orbhs baseSerializer;

		/// <summary>
		/// For example, element "F" in namespace "urn:a" is looked up as "urn:a/F"; a miss builds
		/// and registers an xqhxl.
		/// </summary>
		public static xqhxl jifcw(string elementName, string namespaceUri)
		{
			xqhxl serializer = fchyj.ehfpe<xqhxl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new xqhxl(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public xqhxl(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, fsapd value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Outer-element serializer for nklxy values.
	/// </summary>
	internal class buxie : uhdgp<nklxy>
	{
		private orbhs baseSerializer;

		public static buxie nmpqd(string elementName, string namespaceUri)
		{
			buxie serializer = fchyj.ehfpe<buxie>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new buxie(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public buxie(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// No content specific to nklxy is written; orbhs writes the cafek data.
		/// </summary>
		public override void zixwl(XmlWriter writer, nklxy value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ormts values built on the namespace's orbhs.
	/// </summary>
	internal class uiwpg : uhdgp<ormts>
	{
		private orbhs baseSerializer;

		public static uiwpg zekba(string elementName, string namespaceUri)
		{
			uiwpg serializer = fchyj.ehfpe<uiwpg>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new uiwpg(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public uiwpg(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// The element is opened in namespace hdzhn, and the inner content follows before the
		/// close.
		/// </summary>
		public override void zixwl(XmlWriter writer, ormts value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps wsqqe values, with orbhs writing the content.
	/// </summary>
	internal class wcztx : uhdgp<wsqqe>
	{
		private orbhs baseSerializer;

		public static wcztx lmllm(string elementName, string namespaceUri)
		{
			wcztx serializer = fchyj.ehfpe<wcztx>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new wcztx(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public wcztx(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			// Obtained once per wcztx instance and kept for its lifetime.
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		public override void zixwl(XmlWriter writer, wsqqe value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for qelxw values delegating to orbhs.
	/// </summary>
	internal class vdbia : uhdgp<qelxw>
	{
		private orbhs baseSerializer;

		public static vdbia wdokk(string elementName, string namespaceUri)
		{
			vdbia serializer = fchyj.ehfpe<vdbia>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new vdbia(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public vdbia(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// A null value is passed through unchecked and fails in orbhs when cafek is read.
		/// </summary>
		public override void zixwl(XmlWriter writer, qelxw value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for ajivl values that adds only its own element.
	/// </summary>
	internal class fswfo : uhdgp<ajivl>
	{
		private orbhs baseSerializer;

		public static fswfo fobdb(string elementName, string namespaceUri)
		{
			fswfo serializer = fchyj.ehfpe<fswfo>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new fswfo(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public fswfo(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// When hhbug is set, the content always sits inside this serializer's element.
		/// </summary>
		public override void zixwl(XmlWriter writer, ajivl value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Serializer for iasxh values, with the same cached-factory and delegation pattern as the
	/// other wrappers.
	/// </summary>
	internal class dozct : uhdgp<iasxh>
	{
		private orbhs baseSerializer;

		public static dozct uxzej(string elementName, string namespaceUri)
		{
			dozct serializer = fchyj.ehfpe<dozct>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new dozct(elementName, namespaceUri);
				fchyj.yodvk(serializer);
			}
			return serializer;
		}

		public dozct(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
			baseSerializer = orbhs.lqrwi(null, namespaceUri);
		}

		/// <summary>
		/// Opens the element if hhbug is set, has orbhs write the ffdrn content of value, then
		/// closes that element.
		/// </summary>
		public override void zixwl(XmlWriter writer, iasxh value)
		{
			if (hhbug != null)
			{
				writer.WriteStartElement(doghs.osgwj(hdzhn), hhbug, hdzhn);
			}
			baseSerializer.zixwl(writer, value);
			if (hhbug != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
