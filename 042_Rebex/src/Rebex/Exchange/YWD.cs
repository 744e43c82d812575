/*
 * Writes a CTP value: the UCD base part, then a Manifest element from ZD, inside the optional
 * ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class YWD : ElementValueSerializer<CTP>
  {
    UCD baseSerializer;
		public YWD(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static YWD GetInstance(string tag, string ns)
		{
			// Returns the cached serializer for the "namespace/tag" key, creating and pooling one
			// the first time.
			YWD serializer = ObjectPool.FetchReference<YWD>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new YWD(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, CTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // Manifest is written after the base fields, in the messages namespace, with the
      // SCREAMING_SNAKE convention.
      ValueWriter.WriteElement(writer, value.ZD, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
