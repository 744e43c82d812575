/*
 * Writes a RefinerType as Name, Value, Count and Token children in the Exchange types namespace,
 * in that order. SearchMailboxesResult uses it for each entry of its Refiners list.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class Refiner : XmlElementWriter<RefinerType> {

		public Refiner (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new Refiner Get (string elementName, string xmlNamespace) {
			Refiner obj = ObjectCache.Get<Refiner>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new Refiner(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		/// <summary>
		/// All four children are written on every call with no null or Specified checks here, so
		/// any handling of missing values is left to ValueWriter.
		/// </summary>
		public override void Write (XmlWriter writer, RefinerType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			ValueWriter.WriteValue (writer, value.Name, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Count, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Token, "Token", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
