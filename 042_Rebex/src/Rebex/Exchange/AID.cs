/*
 * Writes a YTP value as XML. The shared UCD serializer emits the inherited part first, then
 * SmtpAddress and DisplayName follow in the messages namespace, all inside the optional wrapper
 * named by ElementName.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class AID : ElementValueSerializer<YTP>
  {
    UCD baseSerializer;
		public AID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static AID GetInstance(string tag, string ns)
		{
			// Instances are cached by namespace plus tag. For example, ns "urn:a" with tag "Item"
			// gives the key "urn:a/Item". On a miss, a new serializer is built and stored so later
			// calls reuse it.
			AID serializer = ObjectPool.FetchReference<AID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new AID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, YTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      ValueWriter.WriteElement(writer, value.EY, "SmtpAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.QY, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
