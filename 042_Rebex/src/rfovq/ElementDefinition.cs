/*
 * Looks up an element definition by namespace and name, creating and registering one when none
 * exists, and writes it as an empty XML element when iuswq is set.
 */
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Logging;
using Rebex.Mail;

namespace rfovq
{
	internal class ElementDefinition : pvdnq
	{
		public static ElementDefinition GetOrCreate(string name, string ns)
		{
			// The key joins ns and name with "/", so ns "urn:a" and name "b" give "urn:a/b".
			ElementDefinition element = lidmc.dtzlp<ElementDefinition>(ns + "/" + name);
			if (element == null)
			{
				element = new ElementDefinition(name, ns);
				// Registering the new instance lets later calls with the same pair reuse it.
				lidmc.llgfy(element);
			}
			return element;
		}

		public ElementDefinition(string name, string ns) : base(name, ns)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, qodnm value)
		{
			if (iuswq != null)
			{
				writer.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
			}
			// The same check as above keeps the end tag paired with a start tag.
			if (iuswq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
