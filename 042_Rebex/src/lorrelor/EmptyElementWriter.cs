/*
 * Writes an XML element with no content, keeping one cached instance per namespace and name pair.
 */
using System.Xml;

namespace lorrelor
{
	internal class EmptyElementWriter: msgrk
	{
		public static EmptyElementWriter GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, e.g. "urn:a" and "B" give
			// "urn:a/B".
			EmptyElementWriter x = tcryz.nudny<EmptyElementWriter>(ns+"/"+name);
			if (x == null)
			{
				x = new EmptyElementWriter(name, ns);
				tcryz.oxmqn(x);
			}
			return(x);
		}

		public EmptyElementWriter(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, zzmrb value)
		{
			if (this.jecum != null)
			{
				writer.WriteStartElement(fvnpu.maacb(this.iwwzb), this.jecum, this.iwwzb);
			}
			if (this.jecum != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
