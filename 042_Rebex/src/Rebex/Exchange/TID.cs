/*
 * Writes an RBP value: the UCD base part, then up to three lists, ContactIds from TY, GroupIds
 * from MY and ExtendedProperties from AY, inside the optional ElementName wrapper. Entries in the
 * first two lists are routed by exact runtime type to one of four id serializers, and extended
 * properties go through VAY. Each serializer field is re-fetched from the pool right before use,
 * so it keeps nothing from earlier calls.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class TID : ElementValueSerializer<RBP>
  {
    UCD baseSerializer;
    CMY recurringMasterItemIdSerializer;
    BMY recurringMasterItemIdRangesSerializer;
    HMY itemIdSerializer;
    IMY occurrenceItemIdSerializer;
    VAY extendedPropertySerializer;
		public TID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static TID GetInstance(string tag, string ns)
		{
			TID serializer = ObjectPool.FetchReference<TID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new TID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, RBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// Each list is checked on its own. A null list writes no wrapper, and an empty list
			// writes an empty wrapper element.
			if (value.TY != null)
			{
				// The wrapper uses the messages namespace with a fixed "m" prefix, while entries
				// are written under the types namespace.
				writer.WriteStartElement("m", "ContactIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (AND jsArrayValue in value.TY)
				{
          // Dispatch compares exact types, so each entry matches at most one branch. An entry of
          // any other type, including a subclass, writes nothing, and a null entry throws at
          // GetType.
          Type jsArrayValueType = jsArrayValue.GetType();

					if (jsArrayValueType == typeof(QND))
					{
            recurringMasterItemIdSerializer = CMY.GetInstance("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdSerializer.Serialize(writer, (QND)jsArrayValue);
					}
					if (jsArrayValueType == typeof(OND))
					{
            recurringMasterItemIdRangesSerializer = BMY.GetInstance("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdRangesSerializer.Serialize(writer, (OND)jsArrayValue);
					}
					if (jsArrayValueType == typeof(END))
					{
            itemIdSerializer = HMY.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            itemIdSerializer.Serialize(writer, (END)jsArrayValue);
					}
					if (jsArrayValueType == typeof(NND))
					{
            occurrenceItemIdSerializer = IMY.GetInstance("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            occurrenceItemIdSerializer.Serialize(writer, (NND)jsArrayValue);
					}
				}
				writer.WriteEndElement();
			}
			if (value.MY != null)
			{
				writer.WriteStartElement("m", "GroupIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (AND jsArrayValue in value.MY)
				{
          // The branches here are in a different order than in ContactIds, but only one can match
          // each entry. Output order therefore follows the list order either way.
          Type jsArrayValueType = jsArrayValue.GetType();

					if (jsArrayValueType == typeof(OND))
					{
            recurringMasterItemIdRangesSerializer = BMY.GetInstance("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdRangesSerializer.Serialize(writer, (OND)jsArrayValue);
					}
					if (jsArrayValueType == typeof(NND))
					{
            occurrenceItemIdSerializer = IMY.GetInstance("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            occurrenceItemIdSerializer.Serialize(writer, (NND)jsArrayValue);
					}
					if (jsArrayValueType == typeof(QND))
					{
            recurringMasterItemIdSerializer = CMY.GetInstance("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdSerializer.Serialize(writer, (QND)jsArrayValue);
					}
					if (jsArrayValueType == typeof(END))
					{
            itemIdSerializer = HMY.GetInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            itemIdSerializer.Serialize(writer, (END)jsArrayValue);
					}
				}
				writer.WriteEndElement();
			}
			// ExtendedProperties is written last, after both id lists, whichever of them are
			// present.
			if (value.AY != null)
			{
				writer.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (JVD jsArrayValue in value.AY)
				{
          // Every entry gets the same pooled VAY instance after the first lookup.
          extendedPropertySerializer = VAY.GetInstance("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
          extendedPropertySerializer.Serialize(writer, jsArrayValue);
				}
				writer.WriteEndElement();
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
