/*
 * Writes a sort order to XML. GetInstance returns the instance found under the namespace and
 * element name, or creates and registers one. Write emits sortOrder.rorme as an "Order" value in
 * the Exchange types namespace, inside an outer element only when kmzal is set.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace mjyed
{
    internal class FieldOrderSerializer : uibwq
    {
		public static FieldOrderSerializer GetInstance(string elementName, string namespaceUri)
		{
			// The lookup key joins namespace and name with a slash, so "SortOrder" in "urn:a"
			// gives "urn:a/SortOrder".
			FieldOrderSerializer info = (FieldOrderSerializer)jjwvp.ztpsx<FieldOrderSerializer>(namespaceUri + "/" + elementName);

			if (info == null)
			{
				info = new FieldOrderSerializer(elementName, namespaceUri);
				jjwvp.acpkk(info);
			}

			return info;
		}

		public FieldOrderSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) { }

		public void Write(XmlWriter writer, eahfz sortOrder)
		{
			if (kmzal != null)
			{
				writer.WriteStartElement(ntysc.uubdq(cjxtu), kmzal, cjxtu);
			}

			qnrhf.odlks(writer, (Enum)sortOrder.rorme, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", oxguk.tjxhl);

			if (kmzal != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
