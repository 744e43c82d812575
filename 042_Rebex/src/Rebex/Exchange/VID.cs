/*
 * Writes an FTP value: the UCD base part, then TelUriAddress, ImContactSipUriAddress and
 * ImTelephoneNumber from NY, UY and VY, then an optional GroupId child from GY, inside the
 * optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class VID : ElementValueSerializer<FTP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public VID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static VID GetInstance(string tag, string ns)
		{
			// Cached under namespace plus "/" plus tag. A new instance is made and stored only
			// when the lookup returns null.
			VID serializer = ObjectPool.FetchReference<VID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new VID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, FTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // These three are passed to ValueWriter on every call in this order, and the call order is
      // the element order in the output.
      ValueWriter.WriteElement(writer, value.NY, "TelUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.UY, "ImContactSipUriAddress", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.VY, "ImTelephoneNumber", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			// A null GY leaves the output ending at ImTelephoneNumber. Otherwise GroupId is
			// written through HMY under that tag.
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
