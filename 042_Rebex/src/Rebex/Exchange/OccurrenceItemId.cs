/*
 * Serializes occurrence identifiers to XML. OccurrenceItemIdSerializer writes an optional nested
 * ItemId element, then Start, End and OriginalStart values. DeletedOccurrenceItemIdSerializer
 * writes only Start. Both are reached through GetInstance, which reuses the instance registered
 * under namespace and element name or creates and registers one. Each writes its own wrapper
 * element only when its element name is not null.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Exchange
{
	#region OccurrenceItemId XML serializer

	internal class OccurrenceItemIdSerializer : GeneralSerializer<OccurrenceItemId>
	{
		/// <summary>
		/// Set on each write that carries an ItemId. It is never read before being replaced, so it
		/// keeps only the last fetched instance.
		/// </summary>
		private ItemIdSerializer ItemId_Serializer;

		public OccurrenceItemIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static OccurrenceItemIdSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// With a null element name, C# concatenation treats null as empty, so the lookup key
			// becomes the namespace followed by a trailing slash.
			OccurrenceItemIdSerializer serializer = SerializerLoader.GetSerializer<OccurrenceItemIdSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new OccurrenceItemIdSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, OccurrenceItemId value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// A null ItemId writes no ItemId element. The three date values below are still passed
			// with WriteAlways.
			if (value.ItemId != null)
			{
				ItemId_Serializer = ItemIdSerializer.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				ItemId_Serializer.WriteElement(writer, value.ItemId);
			}
			// The output order is fixed: ItemId first, then Start, End and OriginalStart, each as
			// a child of the wrapper when there is one.
			ValueWriter.WriteValue(writer, value.Start, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.End, "End", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			ValueWriter.WriteValue(writer, value.OriginalStart, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion

	#region DeletedOccurrenceItemId XML serializer

	internal class DeletedOccurrenceItemIdSerializer : GeneralSerializer<DeletedOccurrenceItemId>
	{

		public DeletedOccurrenceItemIdSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static DeletedOccurrenceItemIdSerializer GetInstance(string elementName, string xmlNamespace)
		{
			DeletedOccurrenceItemIdSerializer serializer = SerializerLoader.GetSerializer<DeletedOccurrenceItemIdSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new DeletedOccurrenceItemIdSerializer(elementName, xmlNamespace);
				SerializerLoader.AddSerializer(serializer);
			}
			return serializer;
		}

		public override void WriteElement(XmlWriter writer, DeletedOccurrenceItemId value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(StringManipulator.Replace(XmlNamespace), ElementName, XmlNamespace);
			}
			// Start is the only member written, so a deleted occurrence is identified by that one
			// value inside its wrapper element.
			ValueWriter.WriteValue(writer, value.Start, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", DefaultValuesEnum.WriteAlways);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	#endregion
}
