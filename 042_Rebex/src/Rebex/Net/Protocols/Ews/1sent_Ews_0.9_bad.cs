/*
 * Returns a registry-held meeting time zone, creating and registering one on first request, and
 * writes it as an element with no content in the request namespace.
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
			// Both writes depend on the same null check, so a null name writes nothing, and
			// otherwise the start and end tags pair with nothing between them.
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
