/*
 * Writes a get-reminders request as XML. It opens an optional wrapper element, writes the base
 * request content, then writes four optional value fields, each guarded by its own Specified flag.
 * Leaving a flag false omits that element entirely. GetInstance caches instances per namespace and
 * element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class GetRemindersTypeSerializer : XmlSerializer<GetRemindersType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;

		public static GetRemindersTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetRemindersTypeSerializer instance = (GetRemindersTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new GetRemindersTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public GetRemindersTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name, so SerializeContent writes only the base request content
			// inside this class's element.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, GetRemindersType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.BeginTimeSpecified) {
				// BeginTime, EndTime, MaxItems and ReminderType are value types, so each is
				// written only when its Specified flag is true.
				XmlWriterHelper.WriteDateTime(writer, value.BeginTime, "BeginTime", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}
			if (value.EndTimeSpecified) {
				XmlWriterHelper.WriteDateTime(writer, value.EndTime, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}
			if (value.MaxItemsSpecified) {
				// For example, MaxItems of 10 with MaxItemsSpecified false produces no MaxItems
				// element, and with the flag true it produces one holding 10.
				XmlWriterHelper.WriteInt32(writer, value.MaxItems, "MaxItems", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}
			if (value.ReminderTypeSpecified) {
				// ReminderType goes through WriteEnum, which writes it as the last child before
				// the wrapper is closed.
				XmlWriterHelper.WriteEnum(writer, value.ReminderType, "ReminderType", "http://schemas.microsoft.com/exchange/services/2006/messages", XmlElementForm.Qualified);
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
