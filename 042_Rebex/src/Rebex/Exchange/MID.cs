/*
 * Writes a ZTP value: the UCD base part, then, when AY is set, an ExtendedProperties list with one
 * ExtendedProperty entry per item, written through VAY, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class MID : ElementValueSerializer<ZTP>
  {
    UCD baseSerializer;
    VAY extendedPropertySerializer;
		public MID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static MID GetInstance(string tag, string ns)
		{
			MID serializer = ObjectPool.FetchReference<MID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new MID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, ZTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// A null AY writes no ExtendedProperties element. An empty AY writes an empty one.
			if (value.AY != null)
			{
				writer.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (JVD jsArrayValue in value.AY)
				{
          // GetInstance runs for every entry with the same tag and namespace. After the first
          // entry, it returns the pooled VAY instance.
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
