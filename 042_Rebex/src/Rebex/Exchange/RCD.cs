/*
 * Writes a CBP value: the UCD base part, then a PinInfo child through AMY when C is set, then
 * UserUMMailboxPolicyGuid from I, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class RCD : ElementValueSerializer<CBP>
  {
    UCD baseSerializer;
    AMY pinInfoSerializer;
		public RCD(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static RCD GetInstance(string tag, string ns)
		{
			// Pooled by "namespace/tag". A cache miss constructs the serializer and stores it for
			// reuse.
			RCD serializer = ObjectPool.FetchReference<RCD>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new RCD(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, CBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// A null C skips PinInfo only. UserUMMailboxPolicyGuid is still handed to ValueWriter
			// afterwards.
			if (value.C != null)
			{
        pinInfoSerializer = AMY.GetInstance("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
        pinInfoSerializer.Serialize(writer, value.C);
			}
      // This follows PinInfo, so when both are present PinInfo always comes first in the output.
      ValueWriter.WriteElement(writer, value.I, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
