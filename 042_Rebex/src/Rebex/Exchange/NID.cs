/*
 * Writes an XTP value: the UCD base part, then ContactId from BY and GroupId from GY. Each is
 * optional and each is written through an HMY serializer, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class NID : ElementValueSerializer<XTP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public NID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static NID GetInstance(string tag, string ns)
		{
			// Looks up the "namespace/tag" key in the pool. It constructs and registers a new
			// instance only on a miss.
			NID serializer = ObjectPool.FetchReference<NID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new NID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, XTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			if (value.BY != null)
			{
        itemIdSerializer = HMY.GetInstance("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        itemIdSerializer.Serialize(writer, value.BY);
			}
			if (value.GY != null)
			{
        // The field is reassigned here, so GroupId is written by the HMY instance fetched for that
        // tag, not the one fetched for ContactId.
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
