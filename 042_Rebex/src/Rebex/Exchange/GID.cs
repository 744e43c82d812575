/*
 * Writes a VBP value: the UCD base part, then a GroupId child from GY when present, inside the
 * optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class GID : ElementValueSerializer<VBP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public GID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static GID GetInstance(string tag, string ns)
		{
			GID serializer = ObjectPool.FetchReference<GID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new GID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, VBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      // The base fields are written before GroupId, and this call order is the element order in
      // the output.
      baseSerializer.Serialize(writer, value);
			if (value.GY != null)
			{
        // The same HMY serializer type is used as for item ids, fetched under the tag "GroupId".
        // The tag given here sets the name of the written element.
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
