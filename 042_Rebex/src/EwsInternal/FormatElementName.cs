/*
 * Writes the Format value from the serialization options as an EWS types element, wrapped in this
 * name's element when it has a local name, and reuses instances through a cache keyed by namespace
 * and name.
 */
using System.Xml;

namespace EwsInternal
{
	internal class FormatElementName : ElementName
	{
		public static FormatElementName Get(string name, string ns)
		{
			// The lookup key is the namespace, a slash, then the local name; an instance is
			// created and registered only when none is found.
			FormatElementName local = ElementNameCache.Find<FormatElementName>(ns + "/" + name);
			if (local is null)
			{
				local = new FormatElementName(name, ns);
				ElementNameCache.Register(local);
			}
			return local;
		}

		public FormatElementName(string name, string ns) : base(name, ns)
		{
		}

	        public void Write(XmlWriter writer, SerializationOptions options)
	        {
	            // With a null LocalName the Format element is written bare, with no wrapper start
	            // or end tag.
	            if (LocalName != null)
	            {
	                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
	            }
	            EwsXmlWriter.WriteEnumElement(writer, options.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ExchangeVersion.Exchange2007);
	            if (LocalName != null)
	            {
	                writer.WriteEndElement();
	            }
	        }
	}
}
