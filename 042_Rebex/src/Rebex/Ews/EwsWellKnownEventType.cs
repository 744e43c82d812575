/*
 * Returns one shared event-type object per base/event-type pair, creating and registering it on
 * first request, and writes a StartDate element from the serialization context, optionally wrapped
 * in a prefixed element.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Security;
using Rebex;


namespace Rebex.Ews
{
	internal class EwsWellKnownEventType : EwsXmlItem
	{

		public static EwsWellKnownEventType GetOrCreate(string eventType, string baseEventType)
		{
			// The registry key joins base type and event type with a slash.
			EwsWellKnownEventType result = EwsItemRegistry.GetInternalItem<EwsWellKnownEventType>(baseEventType + "/" + eventType);
			if (result == null)
			{
				result = new EwsWellKnownEventType(eventType, baseEventType);
				// Registering the new instance lets later calls with the same pair get this
				// object.
				EwsItemRegistry.InitializeInternalItem(result);
			}
			return result;
		}

		public EwsWellKnownEventType(string eventType, string baseEventType)
			: base(eventType, baseEventType)
		{
		}

		public void Serialize(XmlWriter writer, EwsSerializationContext c)
		{
			if (ElementPrefix != null)
			{
				writer.WriteStartElement(EwsText.ToString(ElementNamespace), ElementPrefix, ElementNamespace);
			}
			EwsUtil.WriteElement(writer, c.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", EwsValueWriter.WriteDateTime);

			// This check must match the earlier one so the wrapper is closed only if it was
			// opened.
			if (ElementPrefix != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
