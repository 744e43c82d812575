/*
 * Writes a KeywordStatType as an element with Keyword, ItemHits and Size children, in that order,
 * in the Exchange types namespace. SearchMailboxesResult uses it for each entry of its
 * KeywordStats list.
 */
using System.Xml;


namespace Rebex.Exchange {
	internal class KeywordStat : XmlElementWriter<KeywordStatType> {

		public KeywordStat (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		/// <summary>
		/// Returns the cached writer for the namespace and element name pair, creating and
		/// registering one only on the first request for that pair.
		/// </summary>
		public static new KeywordStat Get (string elementName, string xmlNamespace) {
			KeywordStat obj = ObjectCache.Get<KeywordStat>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new KeywordStat(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, KeywordStatType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Keyword, "Keyword", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ItemHits, "ItemHits", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
