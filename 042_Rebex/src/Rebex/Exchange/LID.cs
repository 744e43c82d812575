/*
 * Writes an SBP value: the UCD base part, then a GroupId child from GY when set, inside the
 * optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class LID : ElementValueSerializer<SBP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public LID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static LID GetInstance(string tag, string ns)
		{
			// Cached by namespace plus tag. A miss creates the serializer and stores it for later
			// lookups.
			LID serializer = ObjectPool.FetchReference<LID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new LID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, SBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// A null GY omits GroupId. The HMY instance is looked up under the tag "GroupId",
			// which names the element it writes.
			if (value.GY != null)
			{
        itemIdSerializer = HMY.GetInstance("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        itemIdSerializer.Serialize(writer, value.GY);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
