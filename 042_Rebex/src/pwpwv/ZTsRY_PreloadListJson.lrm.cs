/*
 * Writes XML for a family of response objects through serializers that are looked up in a cache
 * before being built. hwpzl does the real work: it may open an element built from the inherited
 * ehwux and hfdrt values, writes the response's ubuar through an opfuk serializer for a
 * ResponseMessages element in the messages namespace written in the code, and then closes its
 * element. Each other class serializes its own response type in the same way, but between the open
 * and close it forwards the same object to an hwpzl. That hwpzl is fetched with a null element
 * name for the class's namespace. Every class has a static factory that asks mutxe for an instance
 * under the key namespaceUri + "/" + elementName, and builds and registers a new one only when
 * that lookup returns null.
 */
using System.Xml;

namespace pwpwv
{
	/// <summary>
	/// Serializer for soqwf values. Every other class below delegates to it. Its output is an
	/// optional enclosing element around an optional ResponseMessages child, and it reads nothing
	/// from the response except ubuar.
	/// </summary>
	internal class hwpzl : cukgm<soqwf>
	{
		/// <summary>
		/// Assigned inside pydfo just before use, and only when ubuar is non-null. The constructor
		/// never fills it, so it stays null until the first such write. Because factory instances
		/// are reused, it keeps whatever the latest write assigned.
		/// </summary>
		private opfuk responseMessagesSerializer;

		/// <summary>
		/// Returns the instance found under namespaceUri + "/" + elementName, or creates one. For
		/// namespace "urn:n" and element "R" the key is "urn:n/R". For a null element name, C#
		/// string concatenation treats null as empty and gives "urn:n/"; that is the key the
		/// wrapper classes below produce.
		/// </summary>
		public static hwpzl lfdbw(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			// The creation branch depends on mutxe.rgvev returning null when nothing is stored
			// under the key.
			hwpzl serializer = mutxe.rgvev<hwpzl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new hwpzl(elementName, namespaceUri);
				// Only the new instance is passed to lhxqt; the key string built above is not
				// handed over.
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Forwards both arguments unchanged to the cukgm base and adds nothing else. Calling it
		/// directly instead of lfdbw bypasses the mutxe lookup and registration.
		/// </summary>
		public hwpzl(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
		}

		/// <summary>
		/// Three steps in a fixed order: open the enclosing element when ehwux is non-null, write
		/// ubuar, then close the element under the same ehwux test. Keeping the test the same on
		/// both sides keeps start and end calls paired.
		/// </summary>
		public override void pydfo(XmlWriter writer, 
#nullable enable
soqwf
#nullable disable
response)
		{
			if (ehwux != null)
			{
				// XmlWriter.WriteStartElement takes prefix, local name and namespace in that
				// order. Here the prefix comes from jnlis.pfpdx for hfdrt, ehwux is the local name
				// and hfdrt is the namespace.
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// With ubuar null nothing goes inside. A non-null ehwux then yields an empty enclosing
			// element, and a null ehwux makes the whole call write nothing.
			if (response.ubuar != null)
			{
				// The ResponseMessages serializer is requested from the opfuk factory on each
				// write. It uses a fixed element name and namespace, independent of this
				// instance's own hfdrt.
				responseMessagesSerializer = opfuk.akxvg("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
				responseMessagesSerializer.pydfo(writer, response.ubuar);
			}
			// Closes only what the opening test opened. ehwux must not change between the two
			// checks, or the writer's element nesting goes out of balance.
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializes ylijf values by wrapping the hwpzl output in an optional element of its own. The
	/// ylijf object itself is forwarded, so ylijf must be usable where hwpzl's pydfo expects a
	/// soqwf.
	/// </summary>
	internal class vkeun : cukgm<ylijf>
	{
		private hwpzl responseSerializer;

		/// <summary>
		/// Same cached-factory pattern as hwpzl.lfdbw. For namespace "urn:n" and element "A" the
		/// lookup key is "urn:n/A"; on a miss a new vkeun is built and passed to mutxe.lhxqt.
		/// </summary>
		public static vkeun yqzij(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			vkeun serializer = mutxe.rgvev<vkeun>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new vkeun(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public vkeun(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// Runs after the base constructor. The inner serializer is requested with a null
			// element name, so its key is namespaceUri + "/" and ignores this class's own element
			// name.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
ylijf
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// Nesting order: this class's element, if any, encloses whatever hwpzl writes, which
			// may itself be an element around ResponseMessages.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for kibvb. It adds only an optional outer element and leaves the ResponseMessages
	/// content to the inner hwpzl.
	/// </summary>
	internal class bitqo : cukgm<kibvb>
	{
		private hwpzl responseSerializer;

		public static bitqo cuyrp(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			bitqo serializer = mutxe.rgvev<bitqo>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new bitqo(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public bitqo(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// A bitqo and an hwpzl requested directly through lfdbw(null, ns) for the same
			// namespace both look up the key "ns/".
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
kibvb
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes rqpvt values. The rqpvt object goes to hwpzl unchanged, and hwpzl reads only its
	/// ubuar member.
	/// </summary>
	internal class yvnvl : cukgm<rqpvt>
	{
		private hwpzl responseSerializer;

		public static yvnvl hxwck(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			// Key example: namespace "urn:n" and element "X" give "urn:n/X", while a null
			// namespace gives "/X".
			yvnvl serializer = mutxe.rgvev<yvnvl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new yvnvl(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public yvnvl(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
rqpvt
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for mcomq values. Its output is at most one element of its own around the hwpzl
	/// output.
	/// </summary>
	internal class zwodg : cukgm<mcomq>
	{
		private hwpzl responseSerializer;

		public static zwodg nqpep(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			zwodg serializer = mutxe.rgvev<zwodg>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new zwodg(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public zwodg(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
mcomq
#nullable disable
response)
		{
			// When ehwux is null here, the mcomq output is exactly what the inner hwpzl writes,
			// with no extra level.
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes yxdtc responses by delegating the content to the hwpzl held in responseSerializer.
	/// </summary>
	internal class ovraz : cukgm<yxdtc>
	{
		private hwpzl responseSerializer;

		public static ovraz fwxoa(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			ovraz serializer = mutxe.rgvev<ovraz>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ovraz(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public ovraz(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
yxdtc
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// If the yxdtc response's ubuar is null, hwpzl writes at most its own empty element,
			// so this element may end up holding nothing or one empty child.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for pqzcy values, built the same way as the other wrappers.
	/// </summary>
	internal class cmgyk : cukgm<pqzcy>
	{
		private hwpzl responseSerializer;

		public static cmgyk xpszg(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			cmgyk serializer = mutxe.rgvev<cmgyk>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new cmgyk(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public cmgyk(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// The inner hwpzl depends only on namespaceUri, so a different element name for this
			// class never changes which inner serializer it asks for.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
pqzcy
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes ghleu values inside an optional element whose prefix is looked up through jnlis.pfpdx
	/// for hfdrt.
	/// </summary>
	internal class blmvd : cukgm<ghleu>
	{
		private hwpzl responseSerializer;

		public static blmvd cbyni(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			blmvd serializer = mutxe.rgvev<blmvd>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new blmvd(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public blmvd(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// Fetched once per instance at construction and kept for every later pydfo call on
			// this blmvd.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
ghleu
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for zficw values; the content comes from the shared hwpzl.
	/// </summary>
	internal class xlske : cukgm<zficw>
	{
		private hwpzl responseSerializer;

		public static xlske muvlj(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			// On a cache hit the stored xlske is returned and no constructor runs, so no new inner
			// hwpzl lookup happens either.
			xlske serializer = mutxe.rgvev<xlske>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new xlske(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public xlske(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
zficw
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes cjxmi values by forwarding them to hwpzl between an optional start and end element.
	/// </summary>
	internal class zwtin : cukgm<cjxmi>
	{
		private hwpzl responseSerializer;

		public static zwtin roqms(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			zwtin serializer = mutxe.rgvev<zwtin>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				// Constructing a zwtin also calls hwpzl.lfdbw. That call may create and register
				// an hwpzl before this zwtin itself is registered on the next line.
				serializer = new zwtin(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public zwtin(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
cjxmi
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for cacmx values; like the others, it writes no attributes or text of its own.
	/// </summary>
	internal class iqppr : cukgm<cacmx>
	{
		private hwpzl responseSerializer;

		public static iqppr pmrwd(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			iqppr serializer = mutxe.rgvev<iqppr>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new iqppr(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public iqppr(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
cacmx
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// The cacmx argument is passed as is. Any cacmx data other than ubuar is not written
			// by this path.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes bdbxi values through the inner hwpzl, optionally wrapped.
	/// </summary>
	internal class yrvqx : cukgm<bdbxi>
	{
		private hwpzl responseSerializer;

		public static yrvqx yzlzk(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			yrvqx serializer = mutxe.rgvev<yrvqx>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new yrvqx(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public yrvqx(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
bdbxi
#nullable disable
response)
		{
			// Same open test as the closing test further down; both must see the same ehwux for
			// the bdbxi element to be well formed.
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for ikhoq values.
	/// </summary>
	internal class zqtvq : cukgm<ikhoq>
	{
		private hwpzl responseSerializer;

		public static zqtvq hgfwt(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			zqtvq serializer = mutxe.rgvev<zqtvq>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new zqtvq(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public zqtvq(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// For namespaceUri "urn:n" this requests the key "urn:n/", the same string every
			// wrapper here builds for that namespace.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
ikhoq
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes diefl values; the only data taken from them is ubuar, read inside hwpzl.
	/// </summary>
	internal class htqsj : cukgm<diefl>
	{
		private hwpzl responseSerializer;

		public static htqsj xyofx(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			htqsj serializer = mutxe.rgvev<htqsj>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new htqsj(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public htqsj(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
diefl
#nullable disable
response)
		{
			if (ehwux != null)
			{
				// The start element uses the overload with an explicit prefix, so the diefl
				// element is written with the prefix jnlis.pfpdx supplies for hfdrt.
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for jzawp values, delegating content to hwpzl.
	/// </summary>
	internal class bbqcl : cukgm<jzawp>
	{
		private hwpzl responseSerializer;

		public static bbqcl gobzc(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			bbqcl serializer = mutxe.rgvev<bbqcl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				// Reached only when rgvev returned null for the key built just above.
				serializer = new bbqcl(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public bbqcl(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
jzawp
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes kurdw values inside an optional element of its own.
	/// </summary>
	internal class lhrbo : cukgm<kurdw>
	{
		private hwpzl responseSerializer;

		public static lhrbo tylos(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			lhrbo serializer = mutxe.rgvev<lhrbo>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new lhrbo(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public lhrbo(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
kurdw
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// The kurdw object is forwarded unchanged; hwpzl skips ResponseMessages entirely when
			// its ubuar is null.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for wdibz values.
	/// </summary>
	internal class swgqs : cukgm<wdibz>
	{
		private hwpzl responseSerializer;

		public static swgqs xsdza(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			swgqs serializer = mutxe.rgvev<swgqs>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new swgqs(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public swgqs(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// The null element name here is what makes the inner key end in a bare "/" rather than
			// a name.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
wdibz
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes zqiwk values; structure is optional element, then hwpzl output, then close.
	/// </summary>
	internal class mcaip : cukgm<zqiwk>
	{
		private hwpzl responseSerializer;

		public static mcaip vozjc(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			mcaip serializer = mutxe.rgvev<mcaip>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new mcaip(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public mcaip(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
zqiwk
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// Called between the start and end calls, so the ResponseMessages element, when
			// present, lands inside this zqiwk element.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for hmeet values, delegating to hwpzl.
	/// </summary>
	internal class vfsmt : cukgm<hmeet>
	{
		private hwpzl responseSerializer;

		public static vfsmt pnaku(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			// Key example: namespace "urn:q" with element "H" gives "urn:q/H".
			vfsmt serializer = mutxe.rgvev<vfsmt>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new vfsmt(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public vfsmt(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
hmeet
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes klkzh values through the inner hwpzl.
	/// </summary>
	internal class aosng : cukgm<klkzh>
	{
		private hwpzl responseSerializer;

		public static aosng xzcre(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			aosng serializer = mutxe.rgvev<aosng>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new aosng(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public aosng(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
klkzh
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// With ehwux null on both this class and the inner hwpzl, a klkzh write produces only
			// the ResponseMessages element, or nothing when ubuar is null.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for phudg values, wrapping the hwpzl output in an optional element.
	/// </summary>
	internal class ulnsw : cukgm<phudg>
	{
		private hwpzl responseSerializer;

		public static ulnsw ipqxo(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			ulnsw serializer = mutxe.rgvev<ulnsw>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ulnsw(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public ulnsw(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// Requested after base initialization completes, so inherited values are already set
			// when this runs.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
phudg
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes pzugn values; only their ubuar member reaches the output.
	/// </summary>
	internal class zmmbi : cukgm<pzugn>
	{
		private hwpzl responseSerializer;

		public static zmmbi xnsrm(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			zmmbi serializer = mutxe.rgvev<zmmbi>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new zmmbi(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public zmmbi(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
pzugn
#nullable disable
response)
		{
			if (ehwux != null)
			{
				// Opens the pzugn element in namespace hfdrt with ehwux as its local name.
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for tafdn values.
	/// </summary>
	internal class dezbh : cukgm<tafdn>
	{
		private hwpzl responseSerializer;

		public static dezbh dzuqx(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			dezbh serializer = mutxe.rgvev<dezbh>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new dezbh(elementName, namespaceUri);
				// The new dezbh is handed to mutxe.lhxqt without the key string.
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public dezbh(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
tafdn
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes vfkqm values through the shared inner serializer.
	/// </summary>
	internal class xlroy : cukgm<vfkqm>
	{
		private hwpzl responseSerializer;

		public static xlroy myted(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			xlroy serializer = mutxe.rgvev<xlroy>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new xlroy(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public xlroy(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
vfkqm
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// Forwarding the vfkqm object as a soqwf compiles only because vfkqm converts
			// implicitly to soqwf.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for schyl values, built like the rest.
	/// </summary>
	internal class sdsgc : cukgm<schyl>
	{
		private hwpzl responseSerializer;

		public static sdsgc zchkd(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			sdsgc serializer = mutxe.rgvev<sdsgc>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new sdsgc(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public sdsgc(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// An sdsgc built directly with new still performs this inner lookup, even though the
			// sdsgc itself then bypasses the mutxe cache.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
schyl
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes vvitm values inside an optional element.
	/// </summary>
	internal class nxyrg : cukgm<vvitm>
	{
		private hwpzl responseSerializer;

		public static nxyrg bjqpi(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			nxyrg serializer = mutxe.rgvev<nxyrg>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new nxyrg(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public nxyrg(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
vvitm
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				// Closes the vvitm element only if the matching start was written above.
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for vzpnk values.
	/// </summary>
	internal class tiros : cukgm<vzpnk>
	{
		private hwpzl responseSerializer;

		public static tiros dzgcz(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			// For namespace "urn:t" and element "V" the lookup key is "urn:t/V"; a null element
			// name would give "urn:t/".
			tiros serializer = mutxe.rgvev<tiros>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new tiros(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public tiros(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
vzpnk
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes javld values, delegating content to hwpzl.
	/// </summary>
	internal class ocxmf : cukgm<javld>
	{
		private hwpzl responseSerializer;

		public static ocxmf uvfln(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			ocxmf serializer = mutxe.rgvev<ocxmf>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ocxmf(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public ocxmf(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
javld
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// Everything written here sits between the optional javld start and end calls.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for jcusy values.
	/// </summary>
	internal class nejeo : cukgm<jcusy>
	{
		private hwpzl responseSerializer;

		public static nejeo qyxlt(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			nejeo serializer = mutxe.rgvev<nejeo>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new nejeo(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public nejeo(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// The inner serializer is chosen by namespace alone, so jcusy output uses the same
			// hwpzl as any other wrapper in that namespace that receives the cached instance.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
jcusy
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes abmwy values through the inner hwpzl.
	/// </summary>
	internal class qhiqb : cukgm<abmwy>
	{
		private hwpzl responseSerializer;

		public static qhiqb payxw(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			qhiqb serializer = mutxe.rgvev<qhiqb>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new qhiqb(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public qhiqb(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
abmwy
#nullable disable
response)
		{
			if (ehwux != null)
			{
				// The prefix is computed on each write from hfdrt via jnlis.pfpdx, not stored on
				// the instance.
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for tkylq values.
	/// </summary>
	internal class yqjpz : cukgm<tkylq>
	{
		private hwpzl responseSerializer;

		public static yqjpz tqpwk(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			yqjpz serializer = mutxe.rgvev<yqjpz>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				// Built only after rgvev returned null for the tkylq key.
				serializer = new yqjpz(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public yqjpz(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
tkylq
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes cflgd values inside an optional element.
	/// </summary>
	internal class oqkqf : cukgm<cflgd>
	{
		private hwpzl responseSerializer;

		public static oqkqf mwhth(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			oqkqf serializer = mutxe.rgvev<oqkqf>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new oqkqf(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public oqkqf(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
cflgd
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// The cflgd response is written by hwpzl, which in turn may call the opfuk
			// ResponseMessages serializer.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for qeaqg values.
	/// </summary>
	internal class vjuqc : cukgm<qeaqg>
	{
		private hwpzl responseSerializer;

		public static vjuqc rdxqf(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			vjuqc serializer = mutxe.rgvev<vjuqc>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new vjuqc(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public vjuqc(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// Inner key is namespaceUri + "/", regardless of the element name this vjuqc was
			// created with.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
qeaqg
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes yfwce values through the shared hwpzl.
	/// </summary>
	internal class ieqff : cukgm<yfwce>
	{
		private hwpzl responseSerializer;

		public static ieqff fbssx(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			ieqff serializer = mutxe.rgvev<ieqff>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ieqff(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public ieqff(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
yfwce
#nullable disable
response)
		{
			// A null ehwux skips both the start and the end call for yfwce output.
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for cysgb values.
	/// </summary>
	internal class ecjbk : cukgm<cysgb>
	{
		private hwpzl responseSerializer;

		public static ecjbk oxcid(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			// Key example: a null namespaceUri with element "C" gives "/C", since null
			// concatenates as empty.
			ecjbk serializer = mutxe.rgvev<ecjbk>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new ecjbk(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public ecjbk(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
cysgb
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Writes irnxe values, wrapping hwpzl output in an optional element.
	/// </summary>
	internal class kvfhy : cukgm<irnxe>
	{
		private hwpzl responseSerializer;

		public static kvfhy eoofv(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			kvfhy serializer = mutxe.rgvev<kvfhy>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new kvfhy(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public kvfhy(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
irnxe
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// Passes the irnxe object on as is; hwpzl reads only ubuar.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	/// <summary>
	/// Serializer for hlvob values, the last wrapper of this kind.
	/// </summary>
	internal class uelve : cukgm<hlvob>
	{
		private hwpzl responseSerializer;

		public static uelve xbxbb(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri)
		{
			uelve serializer = mutxe.rgvev<uelve>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new uelve(elementName, namespaceUri);
				mutxe.lhxqt(serializer);
			}
			return serializer;
		}

		public uelve(
#nullable enable
string
#nullable disable
elementName, 
#nullable enable
string
#nullable disable
namespaceUri) : base(elementName, namespaceUri)
		{
			// Inner lookup uses the key namespaceUri + "/" like every wrapper above.
			responseSerializer = hwpzl.lfdbw(null, namespaceUri);
		}

		public override void pydfo(XmlWriter writer, 
#nullable enable
hlvob
#nullable disable
response)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// The hlvob element, when written, encloses the hwpzl output and is closed right after
			// it.
			responseSerializer.pydfo(writer, response);
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
