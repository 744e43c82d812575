/*
 * Fetches a meeting time zone from the shared registry by namespace and id, adds a new one when
 * none is found, and writes it as an element with no content.
 */
using System.Xml;

namespace Rebex.Net.Protocols.Ews
{
	/// <exclude />
	internal sealed class DlMeetingTimeZone : BaseTimeZone
	{
		/// <exclude />
		public static DlMeetingTimeZone GetByIdOrCreateIfNotExists(string id, string xmlnamespace)
		{
			DlMeetingTimeZone timeZone = Registry.Get<DlMeetingTimeZone>(xmlnamespace + "/" + id);
			// When nothing is found, a new instance is built with the id as its element name and
			// then registered.
			if (timeZone == null)
			{
				timeZone = new DlMeetingTimeZone(id, xmlnamespace);
				Registry.Add(timeZone);
			}
			return timeZone;
		}

		/// <exclude />
		public DlMeetingTimeZone(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <exclude />
		internal override void WriteTo(XmlWriter writer, ExchangeVersion version)
		{
			if (XmlName.Name != null)
			{
				writer.WriteStartElement(Xml.GetNamespacePrefix(RequestNS), XmlName.Name, RequestNS);
			}
			if (XmlName.Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
