/*
 * Writes an empty XML element, reusing one serializer per namespace and name through the xrpdl
 * lookup.
 */
using System;
using System.Xml;

namespace zifjf
{
	internal class EmptyElementSerializer : oapbu
	{
		public static EmptyElementSerializer GetInstance(System.String name, System.String ns)
		{
			EmptyElementSerializer a = xrpdl.objmg<EmptyElementSerializer>(ns + "/" + name);
			if (a == null)
			{
				a = new EmptyElementSerializer(name, ns);
				xrpdl.uexvo(a);
			}
			return a;
		}
		public EmptyElementSerializer(System.String name, System.String ns) : base(name, ns)
		{
		}
		public void Serialize(System.Xml.XmlWriter writer, hgbas value)
		{
			// Start and end tags share the same null check on vylrz, so a null name writes nothing
			// and tags stay paired.
			if (vylrz != null)
				writer.WriteStartElement(dclgd.adohi(hrgjn), vylrz, hrgjn);
			if (vylrz != null)
				writer.WriteEndElement();
		}
	}
}
