/*
 * Writes a WBP value: the UCD base part, then a KeepProperties element from W, inside the optional
 * ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class YID : ElementValueSerializer<WBP>
  {
    UCD baseSerializer;
		public YID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static YID GetInstance(string tag, string ns)
		{
			// Pooled per namespace and tag. A miss creates and stores a new serializer.
			YID serializer = ObjectPool.FetchReference<YID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new YID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, WBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // KeepProperties comes after the base fields because it is written after the UCD call.
      ValueWriter.WriteElement(writer, value.W, "KeepProperties", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
