/*
 * Writes a format value as XML, wrapped in its own element when one is named, and hands out
 * instances by a namespace-and-name key.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class FormatElementProperty : UTY
	{
		public FormatElementProperty(string name, string ns) : base(name, ns)
		{
		}

		public static FormatElementProperty GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, so namespace "a" and name "b" give
			// "a/b".
			FormatElementProperty p = CW.I<FormatElementProperty>(ns + "/" + name);
			if (p == null)
			{
				p = new FormatElementProperty(name, ns);
				CW.W(p);
			}
			return p;
		}

		public void Write(XmlWriter writer, FFP value)
		{
			// A null element name writes the value straight into the writer's current element.
			if (ElementName != null)
			{
				writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.D(writer, value.Z, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
