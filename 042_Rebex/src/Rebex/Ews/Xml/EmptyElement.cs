/*
 * Writes an XML element with no content, reusing one cached instance for each namespace and name
 * pair.
 */
namespace Rebex.Ews.Xml
{
	internal class EmptyElement : ElementBase
	{
		public static EmptyElement Get(string name, string ns)
		{
			// The key joins namespace and name with a slash, so namespace "a" and name "b" give
			// "a/b".
			EmptyElement element = ElementCache.Find<EmptyElement>(ns + "/" + name);
			if (element == null)
			{
				element = new EmptyElement(name, ns);
				ElementCache.Add(element);
			}
			return element;
		}

		public EmptyElement(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, WriteContext context)
		{
			// With a null Name nothing is written; otherwise the start and end tags come back to
			// back.
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
