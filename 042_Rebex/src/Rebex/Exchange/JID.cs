/*
 * Writes an MBP value: the UCD base part, then an optional RecognitionId child through KAY, then
 * AudioData from XY, all inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class JID : ElementValueSerializer<MBP>
  {
    UCD baseSerializer;
    KAY recognitionIdSerializer;
		public JID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static JID GetInstance(string tag, string ns)
		{
			// The pool key joins namespace and tag with "/". One instance per pair is created and
			// then reused.
			JID serializer = ObjectPool.FetchReference<JID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new JID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, MBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// When PY is null, RecognitionId is omitted but AudioData is still written.
			if (value.PY != null)
			{
        recognitionIdSerializer = KAY.GetInstance("RecognitionId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        recognitionIdSerializer.Serialize(writer, value.PY);
			}
      // This comes after RecognitionId, so the two elements always appear in that order when both
      // are present.
      ValueWriter.WriteElement(writer, value.XY, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
