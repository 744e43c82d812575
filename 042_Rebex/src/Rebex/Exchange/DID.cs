/*
 * Writes a GBP value by passing it whole to the UCD serializer, optionally enclosed in an element
 * named by ElementName.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class DID : ElementValueSerializer<GBP>
  {
    UCD baseSerializer;
		public DID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static DID GetInstance(string tag, string ns)
		{
			// A null tag still forms a key, because concatenation treats null as empty: ns "urn:a"
			// gives "urn:a/".
			DID serializer = ObjectPool.FetchReference<DID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new DID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, GBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
