/*
 * Looks up a CalendarType by namespace and name in a shared registry, creating and registering one
 * when absent, and writes it as an empty namespaced XML element.
 */
using System.Xml;
using Rebex.Net;

namespace Rebex.Mail.Ews.Types
{
	internal class CalendarType : XmlElementType
	{
		public static CalendarType GetOrCreate(string name, string namespaceUri)
		{
			CalendarType type = XmlTypeBase.Find<CalendarType>(namespaceUri + "/" + name);
			if (type == null)
			{
				type = new CalendarType(name, namespaceUri);
				XmlTypeBase.Register(type);
			}
			return type;
		}

		public CalendarType(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteXml(XmlWriter writer, XmlWriteContext context)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			// Same check as the opening, so an end tag is written only when a start tag was.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
