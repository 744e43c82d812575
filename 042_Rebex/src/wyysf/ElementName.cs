/*
 * Returns a cached ElementName keyed by location and name, or creates one, and writes it to XML as
 * an empty element when aezpz is set.
 */
namespace wyysf
{
	internal class ElementName : hdcnz
	{
		public static ElementName GetOrCreate(string name, string location)
		{
			// The lookup key joins location and name with a slash, so name "item" at location
			// "root" gives "root/item".
			ElementName element = nvwtg.xfovx<ElementName>(location + "/" + name);
			if (element == null)
			{
				element = new ElementName(name, location);
				nvwtg.elkdl(element);
			}
			return element;
		}

		public ElementName(string name, string location)
			: base(name, location)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, jatos context)
		{
			// With aezpz null nothing is written; otherwise start and end form an empty element
			// whose prefix comes from kumia.
			if (aezpz != null)
			{
				writer.WriteStartElement(cshky.xofcp(kumia), aezpz, kumia);
			}
			if (aezpz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
