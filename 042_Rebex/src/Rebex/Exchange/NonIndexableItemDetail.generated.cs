/*
 * Writes a NonIndexableItemDetailType as one element whose children appear in a fixed order. It
 * starts with an optional ItemId, then the error code and description, two flags, the sort value
 * and attempt count, an optional LastAttemptTime, and finally AdditionalInfo. ItemId is skipped
 * when null, and LastAttemptTime is the only child gated by a Specified flag.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class NonIndexableItemDetail : XmlElementWriter<NonIndexableItemDetailType> {

		private ItemIdElement m_itemIdElementType;

		public NonIndexableItemDetail (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new NonIndexableItemDetail Get (string elementName, string xmlNamespace) {
			NonIndexableItemDetail obj = ObjectCache.Get<NonIndexableItemDetail>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new NonIndexableItemDetail(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, NonIndexableItemDetailType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			// The ItemId element is written by the cached ItemIdElement writer under the name
			// ItemId; a null ItemId leaves it out.
			if (value.ItemId != null) {
				m_itemIdElementType = ItemIdElement.Get ("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				m_itemIdElementType.Write (writer, value.ItemId);
			}
			// ErrorCode is cast to System.Enum and written on every call, as are the description,
			// flags, sort value and attempt count that follow.
			ValueWriter.WriteValue (writer, (Enum)value.ErrorCode, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ErrorDescription, "ErrorDescription", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.IsPartiallyIndexed, "IsPartiallyIndexed", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.IsPermanentFailure, "IsPermanentFailure", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.SortValue, "SortValue", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.AttemptCount, "AttemptCount", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			// LastAttemptTime is written only when LastAttemptTimeSpecified is true. With the flag
			// false, the element is missing even if the time field holds a value.
			if (value.LastAttemptTimeSpecified) {
				ValueWriter.WriteValue (writer, value.LastAttemptTime, "LastAttemptTime", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			}
			ValueWriter.WriteValue (writer, value.AdditionalInfo, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
