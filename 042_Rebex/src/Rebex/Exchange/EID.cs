/*
 * Writes a DTP value: the UCD base part first, then a DisplayName element from QY, inside an
 * optional wrapper named by ElementName.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class EID : ElementValueSerializer<DTP>
  {
    UCD baseSerializer;
		public EID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static EID GetInstance(string tag, string ns)
		{
			EID serializer = ObjectPool.FetchReference<EID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new EID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, DTP value)
		{
			// The start and end checks test the same ElementName, so they must stay paired. If
			// ElementName is null, neither tag is written and the XML stays balanced.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      ValueWriter.WriteElement(writer, value.QY, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
