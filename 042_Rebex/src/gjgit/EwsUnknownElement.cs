/*
 * Keeps one element object per namespace URI and local name, fetched through nafjn.toyzo or newly
 * built and passed to nafjn.jovnk, and writes it as an empty XML element.
 */
using Rebex.Mail;
using System;
using System.Xml;
using System.Xml.Schema;

namespace gjgit
{
	internal class EwsUnknownElement : ugjjk
	{
		public static EwsUnknownElement GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EwsUnknownElement ewsUnknownElement = nafjn.toyzo<EwsUnknownElement>(namespaceUri + "/" + localName);
			if (ewsUnknownElement == null)
			{
				ewsUnknownElement = new EwsUnknownElement(localName, namespaceUri);
				nafjn.jovnk(ewsUnknownElement);
			}
			return ewsUnknownElement;
		}

		public EwsUnknownElement(String elementName, String xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, cnsge context)
		{
			if (nwttp != null)
			{
				// nwttp serves as the local name and ukhkj as the namespace URI, with the prefix
				// taken from gujos.jihxz(ukhkj).
				writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
			}
			if (nwttp != null)
			{
				// Closing right after opening writes an empty element; a null nwttp writes
				// nothing.
				writer.WriteEndElement();
			}
		}
	}
}
