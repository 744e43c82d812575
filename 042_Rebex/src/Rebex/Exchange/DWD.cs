/*
 * Writes an ITP value in three steps. Inherited fields go through UCD, then IsJunk and MoveItem
 * are written as true/false text, then an ItemIds list whose entries are routed by runtime type to
 * one of four id serializers. The serializer fields are refreshed from their cached instances just
 * before each use, so they carry nothing from one call to the next.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class DWD : ElementValueSerializer<ITP>
  {
    UCD baseSerializer;
    BMY recurringMasterItemIdRangesSerializer;
    CMY recurringMasterItemIdSerializer;
    HMY itemIdSerializer;
    IMY occurrenceItemIdSerializer;
		public DWD(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static DWD GetInstance(string tag, string ns)
		{
			DWD serializer = ObjectPool.FetchReference<DWD>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new DWD(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, ITP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // These two values use the TRUE_FALSE convention, unlike the SCREAMING_SNAKE convention
      // passed for the other values in this group.
      ValueWriter.WriteElement(writer, value.DD, "IsJunk", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.TRUE_FALSE);
      ValueWriter.WriteElement(writer, value.PD, "MoveItem", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.TRUE_FALSE);
			// A null YD omits ItemIds entirely. An empty YD still writes an empty ItemIds element.
			if (value.YD != null)
			{
				// The list wrapper uses the messages namespace with a fixed "m" prefix, while each
				// entry is written under the types namespace.
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (AND jsArrayValue in value.YD)
				{
          // Matching is by exact runtime type. An entry of any other type, including a subclass of
          // these four, writes nothing, and a null entry throws at GetType.
          Type jsArrayValueType = jsArrayValue.GetType();

					if (jsArrayValueType == typeof(OND))
					{
            recurringMasterItemIdRangesSerializer = BMY.GetInstance("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
            recurringMasterItemIdRangesSerializer.Serialize(writer, (OND)jsArrayValue);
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
					if (jsArrayValueType == typeof(NND))
					{
            occurrenceItemIdSerializer = IMY.GetInstance("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
            occurrenceItemIdSerializer.Serialize(writer, (NND)jsArrayValue);
					}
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
