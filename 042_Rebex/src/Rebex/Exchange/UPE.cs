/*
 * Hands out one shared instance per name and namespace pair, and writes each instance as an empty
 * XML element.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class UPE : ITE
	{
		public UPE(string name, string xmlNamespace)
			: base(name, xmlNamespace)
		{
		}

		public static UPE YB(string name, string xmlNamespace)
		{
			// For example, namespace "n" and name "a" give the key "n/a".
			string key = xmlNamespace + "/" + name;
			UPE item = HO.Q<UPE>(key);
			if (item == null)
			{
				item = new UPE(name, xmlNamespace);
				HO.M(item);
			}
			return item;
		}

		public void JB(XmlWriter xml, EZT cxt)
		{
			if (ElementName != null)
				xml.WriteStartElement(OTE.KV(base.XmlNamespace), this.ElementName, base.XmlNamespace);
			// The end tag follows the start tag directly, so the element has no content.
			if (ElementName != null)
				xml.WriteEndElement();
		}
	}
}
