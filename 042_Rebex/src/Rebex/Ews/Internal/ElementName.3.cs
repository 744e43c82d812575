/*
 * Looks up or creates cached element names, and writes a named element with no content, using the
 * prefix mapped to its namespace.
 */
using System.Xml;
using System.Runtime.CompilerServices;

namespace Rebex.Ews.Internal
{
	internal class ElementName : QualifiedNameBase
	{
		public static ElementName GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so "urn:a" and "Item" give
			// "urn:a/Item".
			ElementName text = NameCache.Find<ElementName>(ns + "/" + name);
			if (text == null)
			{
				text = new ElementName(name, ns);
				NameCache.Add(text);
			}
			return text;
		}

		public ElementName(string name, string ns) : base(name, ns)
		{
		}

		public void WriteEmptyElement(XmlWriter writer, SerializationContext context)
		{
			// A null Name writes nothing at all.
			if (this.Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.Name, this.Namespace);
			}
			if (this.Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
