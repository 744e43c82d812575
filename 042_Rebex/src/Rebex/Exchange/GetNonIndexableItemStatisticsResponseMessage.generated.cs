/*
 * Writes a GetNonIndexableItemStatisticsResponseMessageType as the shared response fields followed
 * by an optional NonIndexableItemStatistics list. Each statistic is passed to the cached
 * NonIndexableItemStatistic writer, which produces one NonIndexableItemStatistic element in the
 * types namespace.
 */
using System.Xml;


namespace Rebex.Exchange { 
	internal class GetNonIndexableItemStatisticsResponseMessage : XmlElementWriter<GetNonIndexableItemStatisticsResponseMessageType> {

		private ResponseMessage m_responseMessageWriter;
		private NonIndexableItemStatistic m_nonIndexableItemStatisticType;

		public GetNonIndexableItemStatisticsResponseMessage (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
			// A null element name makes the base fields land inside this element instead of in a
			// separate wrapper.
			m_responseMessageWriter = ResponseMessage.Get (null, xmlNamespace);
		}

		public static new GetNonIndexableItemStatisticsResponseMessage Get (string elementName, string xmlNamespace) {
			GetNonIndexableItemStatisticsResponseMessage obj = ObjectCache.Get<GetNonIndexableItemStatisticsResponseMessage>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new GetNonIndexableItemStatisticsResponseMessage(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, GetNonIndexableItemStatisticsResponseMessageType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			m_responseMessageWriter.Write (writer, value);
			if (value.NonIndexableItemStatistics != null) {
				// The list wrapper is opened with the fixed prefix m. A null list emits nothing
				// here, an empty list emits an empty wrapper, and three entries emit three child
				// elements in list order.
				writer.WriteStartElement ("m", "NonIndexableItemStatistics", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (NonIndexableItemStatisticType item in value.NonIndexableItemStatistics) {
					m_nonIndexableItemStatisticType = NonIndexableItemStatistic.Get ("NonIndexableItemStatistic", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_nonIndexableItemStatisticType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
