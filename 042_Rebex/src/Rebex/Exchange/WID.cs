/*
 * Writes a UBP value: the UCD base part, then an optional GroupId child from GY, then
 * NewDisplayName from LY, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class WID : ElementValueSerializer<UBP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public WID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static WID GetInstance(string tag, string ns)
		{
			// Pooled per "namespace/tag". The first call creates and registers the instance, and
			// later calls get the same one.
			WID serializer = ObjectPool.FetchReference<WID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new WID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, UBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// GroupId is skipped when GY is null, but NewDisplayName after it is still passed to
			// ValueWriter.
			if (value.GY != null)
			{
        itemIdSerializer = HMY.GetInstance("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        itemIdSerializer.Serialize(writer, value.GY);
			}
      ValueWriter.WriteElement(writer, value.LY, "NewDisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
