/*
 * Writes a MaxEntriesReturned value inside an optional wrapper element, caching one serializer per
 * namespace and name key.
 */
using System;
using System.Xml;

namespace zifjf
{
	internal class MaxEntriesReturnedSerializer : oapbu
	{
		public static MaxEntriesReturnedSerializer GetInstance(System.String name, System.String ns)
		{
			// The key joins namespace and name with a slash, e.g. "ns" and "Foo" give "ns/Foo"; a
			// miss creates and registers a new instance.
			MaxEntriesReturnedSerializer a = xrpdl.objmg<MaxEntriesReturnedSerializer>(ns + "/" + name);
			if (a == null)
			{
				a = new MaxEntriesReturnedSerializer(name, ns);
				xrpdl.uexvo(a);
			}
			return a;
		}
		public MaxEntriesReturnedSerializer(System.String name, System.String ns) : base(name, ns)
		{
		}
		public void Serialize(System.Xml.XmlWriter writer, kebwl value)
		{
			if (vylrz != null)
				writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
			// When rluje is false, kvyoh is not written, leaving only the wrapper tags if vylrz is
			// set.
			if (value.rluje)
				noplt.evomc(writer, value.kvyoh, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", gfvws.xcawt);
			if (vylrz != null)
				writer.WriteEndElement();
		}
	}
}
