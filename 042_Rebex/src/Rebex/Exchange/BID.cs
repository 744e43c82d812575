/*
 * Writes an OBP value: the inherited fields go through UCD, then a ContactId child built from BY
 * through HMY, inside the wrapper named by ElementName when one is set.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class BID : ElementValueSerializer<OBP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public BID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static BID GetInstance(string tag, string ns)
		{
			// Cached per namespace and tag. The first request for a pair creates and stores the
			// instance, and later requests return that same object.
			BID serializer = ObjectPool.FetchReference<BID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new BID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, OBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// A null BY leaves the ContactId element out entirely rather than writing an empty
			// one.
			if (value.BY != null)
			{
        itemIdSerializer = HMY.GetInstance("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        itemIdSerializer.Serialize(writer, value.BY);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
