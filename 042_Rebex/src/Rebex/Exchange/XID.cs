/*
 * Writes a BBP value: the UCD base part, then four optional elements, StartDateTime, EndDateTime,
 * Offset and NumberOfRecords, each gated by its own boolean flag. UserLegacyExchangeDN and
 * FilterBy follow, all inside the optional ElementName wrapper.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class XID : ElementValueSerializer<BBP>
  {
    UCD baseSerializer;
		public XID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static XID GetInstance(string tag, string ns)
		{
			// Looks up "namespace/tag" in the pool. It creates and stores the serializer only when
			// none is cached.
			XID serializer = ObjectPool.FetchReference<XID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new XID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, BBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// Each value is written only when its paired flag is true: A for M, N for Q, V for U,
			// R for O. For example, with A true and N false, StartDateTime is written and
			// EndDateTime is absent whatever Q holds.
			if (value.A)
			{
        ValueWriter.WriteElement(writer, value.M, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			}
			if (value.N)
			{
        ValueWriter.WriteElement(writer, value.Q, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			}
			if (value.V)
			{
        ValueWriter.WriteElement(writer, value.U, "Offset", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			}
			if (value.R)
			{
        ValueWriter.WriteElement(writer, value.O, "NumberOfRecords", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			}
      // These last two are not gated by any flag.
      ValueWriter.WriteElement(writer, value.ZY, "UserLegacyExchangeDN", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      // The cast gives YY the static type System.Enum, so FilterBy is written through the enum
      // form of WriteElement.
      ValueWriter.WriteElement(writer, (System.Enum) value.YY, "FilterBy", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
