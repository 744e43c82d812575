/*
 * Looks up a backend type by namespace and local name, creating and registering one when none is
 * found, and writes an instance as an empty XML element.
 */
using System.Xml;

namespace tuyxp
{
	internal class MailAndCalendarBackendType : iabpz
	{
		public static MailAndCalendarBackendType GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "Mail" give
			// "urn:a/Mail".
			MailAndCalendarBackendType type = zyvjj.ddpea<MailAndCalendarBackendType>(namespaceUri + "/" + localName);
			if (type == null)
			{
				type = new MailAndCalendarBackendType(localName, namespaceUri);
				zyvjj.ylnzi(type);
			}
			return type;
		}

		public MailAndCalendarBackendType(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteXml(XmlWriter writer, agfnw context)
		{
			if (pawua != null)
			{
				writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
			}
			// This matches the start guard, so an end element is written only after a start.
			if (pawua != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
