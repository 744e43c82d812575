/*
 * Writes a TBP value: inherited fields through UCD, then, when DY is set, a CDRData child through
 * the YAY serializer, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class FID : ElementValueSerializer<TBP>
  {
    UCD baseSerializer;
    YAY cdrDataSerializer;
		public FID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static FID GetInstance(string tag, string ns)
		{
			// Looks up the cache under "namespace/tag". It creates and stores a new serializer
			// only when none is found.
			FID serializer = ObjectPool.FetchReference<FID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new FID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, TBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// A null DY skips CDRData. The YAY instance is fetched only when there is something to
			// write.
			if (value.DY != null)
			{
        cdrDataSerializer = YAY.GetInstance("CDRData", "http://schemas.microsoft.com/exchange/services/2006/messages");
        cdrDataSerializer.Serialize(writer, value.DY);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
