/*
 * Writes an HTP value: the UCD base part, then an ID element from OY, inside the optional
 * ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class ZWD : ElementValueSerializer<HTP>
  {
    UCD baseSerializer;
		public ZWD(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static ZWD GetInstance(string tag, string ns)
		{
			// Cached by "namespace/tag". A miss builds the serializer and stores it for reuse.
			ZWD serializer = ObjectPool.FetchReference<ZWD>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new ZWD(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, HTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // ID is written after the base fields, in the messages namespace.
      ValueWriter.WriteElement(writer, value.OY, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
