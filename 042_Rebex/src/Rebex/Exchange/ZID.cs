/*
 * Writes an IBP value: the UCD base part, then a PinInfo child through AMY when C is set, then
 * UserUMMailboxPolicyGuid from I, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class ZID : ElementValueSerializer<IBP>
  {
    UCD baseSerializer;
    AMY pinInfoSerializer;
		public ZID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static ZID GetInstance(string tag, string ns)
		{
			// One instance per "namespace/tag" pair is created on first request and then returned
			// from the pool.
			ZID serializer = ObjectPool.FetchReference<ZID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new ZID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, IBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// A null C omits PinInfo alone, and the following policy guid is still passed to
			// ValueWriter.
			if (value.C != null)
			{
        // PinInfo is fetched under the messages namespace, so the child element is named and
        // namespaced by this tag and namespace.
        pinInfoSerializer = AMY.GetInstance("PinInfo", "http://schemas.microsoft.com/exchange/services/2006/messages");
        pinInfoSerializer.Serialize(writer, value.C);
			}
      ValueWriter.WriteElement(writer, value.I, "UserUMMailboxPolicyGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
