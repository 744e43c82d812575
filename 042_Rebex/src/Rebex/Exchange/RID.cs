/*
 * Writes a KTP value: the UCD base part, then an ID element from OY and a DisableReason element
 * from the enum RY, inside the optional ElementName wrapper.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class RID : ElementValueSerializer<KTP>
  {
    UCD baseSerializer;
		public RID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static RID GetInstance(string tag, string ns)
		{
			// One instance per "namespace/tag" key is created on first use and then reused from
			// the pool.
			RID serializer = ObjectPool.FetchReference<RID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new RID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, KTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      ValueWriter.WriteElement(writer, value.OY, "ID", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      // The cast gives RY the static type System.Enum, so the call binds to the enum form of
      // WriteElement with the SCREAMING_SNAKE convention.
      ValueWriter.WriteElement(writer, (System.Enum) value.RY, "DisableReason", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
