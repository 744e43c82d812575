/*
 * Gets or creates one shared element descriptor per namespace and local name, and writes it as an
 * empty XML element.
 */
using System.Net.Mail;
using System.Net.Security;
using System.Xml;

namespace ymnzg
{
	internal class ufetz : fcwjg
	{
		
		public static ufetz trkps(string localName, string xmlNamespace)
		{
			// The key is namespace, slash, local name, so "urn:a" and "b" give "urn:a/b".
			ufetz item = sqsmg.pavyk<ufetz>(xmlNamespace + "/" + localName);
			if (item == null)
			{
				item = new ufetz(localName, xmlNamespace);
				sqsmg.rruah(item);
			}
			return item;
		}
		
		public ufetz(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}
		
		public void tlfxz(XmlWriter w, xebbd data)
		{
			// Writes nothing when the local name is null.
			if (base.robgd != null)
			{
				w.WriteStartElement(spvmq.uueoy(base.wpvsq), base.robgd, base.wpvsq);
			}
			if (base.robgd != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
