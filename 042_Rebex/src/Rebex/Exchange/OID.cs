/*
 * Writes a JTP value: the UCD base part, then ImAddress from SY and DisplayName from QY, then an
 * optional GroupId child from GY, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class OID : ElementValueSerializer<JTP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public OID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static OID GetInstance(string tag, string ns)
		{
			// One serializer per "namespace/tag" pair is kept in the pool, and it is created
			// lazily on the first request.
			OID serializer = ObjectPool.FetchReference<OID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new OID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, JTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // These two values are passed to ValueWriter on every call, while the following GroupId is
      // written only when GY is non-null.
      ValueWriter.WriteElement(writer, value.SY, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.QY, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			// If GY is null, the output ends after DisplayName.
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
