/*
 * Writes an ABP value: the UCD base part, then four elements in a fixed order, Culture, TimeZone,
 * UserObjectGuid and TenantGuid, taken from FY, JY, KY and HY, inside the optional ElementName
 * wrapper.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class KID : ElementValueSerializer<ABP>
  {
    UCD baseSerializer;
		public KID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static KID GetInstance(string tag, string ns)
		{
			// Pooled per "namespace/tag" key. The first call for a pair constructs and stores the
			// instance.
			KID serializer = ObjectPool.FetchReference<KID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new KID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, ABP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // None of these four writes is guarded here, so each is handed to ValueWriter on every call.
      // Their call order is the element order in the output.
      ValueWriter.WriteElement(writer, value.FY, "Culture", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.JY, "TimeZone", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.KY, "UserObjectGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.HY, "TenantGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
