/*
 * Returns attendee descriptors from a shared cache keyed by attendee type and element name,
 * creating and caching one on a miss, and writes them to XML.
 */
namespace Microsoft.Exchange.WebServices.Data
{
	internal class AttendeeInfo : AttendeeInfoBase {
		public static AttendeeInfo GetAttendeeFromXmlElementName(string modifiedItemXmlElementName, string attendeeType) {
			// The key joins type and name with a slash, so type "A" and name "B" give "A/B".
			AttendeeInfo info = DomainTypeCache.Get<AttendeeInfo>(attendeeType + "/" + modifiedItemXmlElementName);
			if (info == null) {
				info = new AttendeeInfo(modifiedItemXmlElementName, attendeeType);
				DomainTypeCache.Set(info);
			}
			return info;
		}
		public AttendeeInfo(string modifiedItemXmlElementName, string attendeeType) : base(modifiedItemXmlElementName, attendeeType) {
		}
		public void WriteToXml(System.Xml.XmlWriter writer, ExchangeService service) {
			// With a null element name nothing is written; the repeated check keeps start and end
			// elements paired.
			if (AttendeeXmlElementName != null) {
				writer.WriteStartElement(EwsUtilities.GetNamespacePrefix(XmlNamespace), AttendeeXmlElementName, XmlNamespace);
			}
			if (AttendeeXmlElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
