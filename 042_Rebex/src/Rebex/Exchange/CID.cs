/*
 * Writes a QBP value by handing all of its content to the UCD serializer. It adds nothing but the
 * optional wrapper element named by ElementName.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class CID : ElementValueSerializer<QBP>
  {
    UCD baseSerializer;
		public CID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static CID GetInstance(string tag, string ns)
		{
			CID serializer = ObjectPool.FetchReference<CID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new CID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, QBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      // With a null ElementName, no tags are written here, so the base output lands directly
      // inside whatever element the caller has open.
      baseSerializer.Serialize(writer, value);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
