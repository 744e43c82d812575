/*
 * Writes an XML element with no content, reusing a cached instance found by namespace and name
 * before creating and caching a new one.
 */
using System.Xml;

namespace Rebex.Ews.Internal.ExRoot
{
	internal class EmptyElement
		: ElementBase
	{
		public static EmptyElement GetOrCreate(string name, string ns)
		{
            // The lookup key joins namespace and name with a slash, e.g. "urn:x" and "Item" give
            // "urn:x/Item".
            EmptyElement prop = ElementCache.Find<EmptyElement>(ns + '/' + name);
			if (prop == null)
			{
				prop = new EmptyElement(name, ns);
			    ElementCache.Add(prop);
			}
			return prop;
		}

		public EmptyElement(string name, string ns)
		: base(name, ns)
		{
		}

		public void Write(XmlWriter xtw, WriterContext ext)
		{
			// A null LocalName writes nothing at all.
			if (this.LocalName != null)
			{
				xtw.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), this.LocalName, Namespace);
			}

			if (this.LocalName != null)
			{
				xtw.WriteEndElement();
			}

		}
	}
}
