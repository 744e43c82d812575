/*
 * Writes a perform-reminder-action request as XML. It opens an optional wrapper element, writes
 * the base request content, and then writes the ReminderItemActions list as a container element
 * holding one child per action. GetInstance caches instances per namespace and element name.
 */
using System.Xml;

using Rebex.Net.Serialization;

namespace Rebex.Net.Ews.Serialization
{
	internal class PerformReminderActionTypeSerializer : XmlSerializer<PerformReminderActionType>
	{
		private BaseRequestTypeSerializer m_baseTypeSerializer;
		private ReminderItemActionTypeSerializer m_reminderItemActionSerializer;

		public static PerformReminderActionTypeSerializer GetInstance(string elementName, string xmlNamespace)
		{
			PerformReminderActionTypeSerializer instance = (PerformReminderActionTypeSerializer)GetInstance(xmlNamespace + "/" + elementName);
			if (instance == null) {
				instance = new PerformReminderActionTypeSerializer(elementName, xmlNamespace);
				RegisterInstance(instance);
			}
			return instance;
		}

		public PerformReminderActionTypeSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Bound with a null name, so only base content is written inside this class's element.
			m_baseTypeSerializer = BaseRequestTypeSerializer.GetInstance(null, xmlNamespace);
		}
		public override void Serialize(XmlWriter writer, PerformReminderActionType value)
		{
			// if inner type, write the element
			if (m_name != null) {
				writer.WriteStartElement(XmlHelper.GetPrefix(m_namespace), m_name, m_namespace);
			}

			// serialize base type
			m_baseTypeSerializer.SerializeContent(writer, value);

			// serialize element properties
			if (value.ReminderItemActions != null) {
				// A null list writes nothing. A non-null empty list writes an empty container with
				// the fixed prefix "m".
				writer.WriteStartElement("m", "ReminderItemActions", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ReminderItemActionType action in value.ReminderItemActions) {
					// The container is in the messages namespace, but each action is written as a
					// ReminderItemAction element in the types namespace. For example, three
					// actions give three children in list order.
					m_reminderItemActionSerializer = ReminderItemActionTypeSerializer.GetInstance("ReminderItemAction", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_reminderItemActionSerializer.Serialize(writer, action);
				}
				writer.WriteEndElement();
			}

			// end element
			if (m_name != null) {
				writer.WriteEndElement();
			}

		}
	}
}
