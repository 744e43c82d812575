/*
 * Writes a NonIndexableItemStatisticType as Mailbox, ItemCount and ErrorMessage children in the
 * types namespace. The statistics response writer calls it once for each entry in its list.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class NonIndexableItemStatistic : XmlElementWriter<NonIndexableItemStatisticType> {

		public NonIndexableItemStatistic (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		/// <summary>
		/// Keys the cache by namespace plus a slash plus element name, so two requests for the
		/// NonIndexableItemStatistic element in the same namespace share one writer.
		/// </summary>
		public static new NonIndexableItemStatistic Get (string elementName, string xmlNamespace) {
			NonIndexableItemStatistic obj = ObjectCache.Get<NonIndexableItemStatistic>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new NonIndexableItemStatistic(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, NonIndexableItemStatisticType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
